/*
 * Turns a report action's string form into an action object and a matching editor control by
 * parsing the string with DwhAction and switching on the resulting DwhActionType.
 * ResolveActionObject builds the object and stamps it with the raw string and drill parameters.
 * ResolveActionControl builds that same kind of object and hands it to CreateActionControl, which
 * picks the control, attaches the object and initializes the control with the design drawing and
 * dataset name. Both switches cover the same action types, and a type missing from them yields
 * null from both factories. Nothing is cached between calls, so each call returns new instances.
 */
using System.Collections.Generic;
using bribeLia.RDL;
using Keysystems.DWH2.ReportingHelper;
using System.Windows.Forms;

namespace bribeLia.RdlDesign.ReportAction
{
    /// <summary>
    /// Stateless static factory, so its methods can be called in any order and from anywhere
    /// without setup.
    /// </summary>
    public class ActionFactory
    {
        #region IAction

        /// <summary>
        /// Returns null when the parsed action type has no case in CreateActionObject; callers must
        /// check for that before using the result.
        /// </summary>
        public static bribeLia.RdlDesign.ReportAction.ActionObject.BaseActionObject ResolveActionObject(string actionString, List<DrillParameter> parameters) 
        {
            // The parsed action is used only for its ActionType; the object itself receives the
            // unparsed string, not the parsed form.
            DwhAction action = new DwhAction(actionString);
            // Gives a new, empty object of the class that matches the type, or null for an
            // unhandled type.
            bribeLia.RdlDesign.ReportAction.ActionObject.BaseActionObject actionObject = CreateActionObject(action.ActionType);
            if (actionObject != null)
            {
                // The string and the caller's parameter list are set only on a non-null object, so
                // an unhandled type never throws here but simply returns null.
                actionObject.ActionString = actionString;
                actionObject.Parameters = parameters;
            }
            return actionObject;
        }

        /// <summary>
        /// The string is parsed here and parsed again inside ResolveActionObject; both parses use
        /// the same text, so the control type and object type come from the same action type.
        /// </summary>
        public static bribeLia.RdlDesign.ReportAction.ActionControl.BaseActionControl ResolveActionControl(string actionString, List<DrillParameter> parameters, DesignXmlDraw _dxDraw, string _dsName) 
        {
            DwhAction action = new DwhAction(actionString);
            // Passing a ready object means CreateActionControl will not build its own blank one,
            // so the control edits the object that already carries this string and these
            // parameters.
            bribeLia.RdlDesign.ReportAction.ActionObject.BaseActionObject actionObject = ResolveActionObject(actionString, parameters);
            return CreateActionControl(action.ActionType, _dxDraw, _dsName, actionObject);
        }

        #endregion

        #region actions

        /// <summary>
        /// Only chooses and constructs the class; ActionString and Parameters are left unset, which
        /// is why ResolveActionObject fills them in afterwards.
        /// </summary>
        public static bribeLia.RdlDesign.ReportAction.ActionObject.BaseActionObject CreateActionObject(DwhActionType actionType)
        {
            bribeLia.RdlDesign.ReportAction.ActionObject.BaseActionObject actionObject = null;
            switch (actionType)
            {
                case DwhActionType.RunSqlScript:
                    actionObject = new ActionObject.RunSqlScriptActionObject();
                    break;
                case DwhActionType.OpenReport:
                    actionObject = new ActionObject.OpenReportActionObject();
                    break;
                case DwhActionType.OpenHyperlink:
                    actionObject = new ActionObject.OpenHyperlinkActionObject();
                    break;
                case DwhActionType.GotoBookmark:
                    actionObject = new ActionObject.GotoBookmarkActionObject();
                    break;
                case DwhActionType.OpenCalcTable:
                    actionObject = new ActionObject.OpenCalcTableActionObject();
                    break;
                case DwhActionType.OpenDocument:
                    actionObject = new ActionObject.OpenDocumentActionObject();
                    break;
                case DwhActionType.EditDictionaryItem:
                    actionObject = new ActionObject.EditDictionaryItemActionObject();
                    break;
                case DwhActionType.OpenDictionaryItemsList:
                    actionObject = new ActionObject.OpenDictionaryItemsListActionObject();
                    break;
                case DwhActionType.OpenDocumentItemsList:
                    actionObject = new ActionObject.OpenDocumentItemsListActionObject();
                    break;
                case DwhActionType.AddDsDocument:
                    actionObject = new ActionObject.AddDsDocumentActionObject();
                    break;
                case DwhActionType.CreateDsDocumentEdition:
                    actionObject = new ActionObject.CreateDsDocumentEditionActionObject();
                    break;
                case DwhActionType.SetDsDocumentStatus:
                    actionObject = new ActionObject.SetDsDocumentStatusActionObject();
                    break;
                case DwhActionType.RunCalcMeasure:
                    actionObject = new ActionObject.RunCalcMeasureActionObject();
                    break;
                case DwhActionType.OpenFile:
                    actionObject = new ActionObject.OpenFileActionObject();
                    break;
                case DwhActionType.EditData:
                    actionObject = new ActionObject.EditDataActionObject();
                    break;
                case DwhActionType.CreateDictionaryItem2:
                    actionObject = new ActionObject.CreateDictionaryItem2ActionObject();
                    break;
                case DwhActionType.CreateDsDocument:
                    actionObject = new ActionObject.CreateDsDocumentActionObject();
                    break;
                case DwhActionType.CallControlProtocol:
                    actionObject = new ActionObject.CallControlProtocolActionObject();
                    break;
                case DwhActionType.RunEODTemplate:
                    actionObject = new ActionObject.RunEODTemplateActionObject();
                    break;
                case DwhActionType.EditDsDocument:
                    actionObject = new ActionObject.EditDsDocumentActionObject();
                    break;
                case DwhActionType.EditDictionaryItem2:
                    actionObject = new ActionObject.EditDictionaryItem2ActionObject();
                    break;
                case DwhActionType.DeleteDictionaryItem:
                    actionObject = new ActionObject.DeleteDictionaryItemActionObject();
                    break;
                case DwhActionType.ExportReport:
                    actionObject = new ActionObject.ExportReportActionObject();
                    break;
                case DwhActionType.OpenPivotTable:
                    actionObject = new ActionObject.OpenPivotTableActionObject();
                    break;
                // Any action type without a case falls through here and the method returns null.
                default:
                    break;
            }
            return actionObject;
        }

        /// <summary>
        /// The object argument is optional; when the caller passes none, a blank object of the same
        /// action type is created so the control still has something to edit.
        /// </summary>
        public static bribeLia.RdlDesign.ReportAction.ActionControl.BaseActionControl CreateActionControl(DwhActionType actionType, DesignXmlDraw _dxDraw, string _dsName, bribeLia.RdlDesign.ReportAction.ActionObject.BaseActionObject actionObject=null)
        {
            bribeLia.RdlDesign.ReportAction.ActionControl.BaseActionControl actionControl = null;

            // For example, a call with OpenReport and no object creates a fresh
            // OpenReportActionObject here, with no action string or parameters, before the control
            // is chosen.
            if (actionObject == null)
            {
                actionObject = CreateActionObject(actionType);
            }

            // The control switch is independent of the object switch above, so the object passed
            // in is not checked against actionType; a caller passing an object of another type
            // gets it attached as is.
            switch (actionType)
            {
                case DwhActionType.RunSqlScript:
                    actionControl = new ActionControl.RunSqlScriptActionControl();
                    break;
                case DwhActionType.OpenReport:
                    actionControl = new ActionControl.OpenReportActionControl();
                    break;
                case DwhActionType.OpenHyperlink:
                    actionControl = new ActionControl.OpenHyperlinkActionControl();
                    break;
                case DwhActionType.GotoBookmark:
                    actionControl = new ActionControl.GotoBookmarkActionControl();
                    break;
                case DwhActionType.OpenCalcTable:
                    actionControl = new ActionControl.OpenCalcTableActionControl();
                    break;
                case DwhActionType.OpenDocument:
                    actionControl = new ActionControl.OpenDocumentActionControl();
                    break;
                case DwhActionType.EditDictionaryItem:
                    actionControl = new ActionControl.EditDictionaryItemActionControl();
                    break;
                case DwhActionType.OpenDictionaryItemsList:
                    actionControl = new ActionControl.OpenDictionaryItemsListActionControl();
                    break;
                case DwhActionType.OpenDocumentItemsList:
                    actionControl = new ActionControl.OpenDocumentItemsListActionControl();
                    break;
                case DwhActionType.AddDsDocument:
                    actionControl = new ActionControl.AddDsDocumentActionControl();
                    break;
                case DwhActionType.CreateDsDocumentEdition:
                    // CreateDsDocumentEdition is given an EditDsDocumentActionControl here, while
                    // its object is a CreateDsDocumentEditionActionObject, so one control class
                    // serves both this type and EditDsDocument.
                    actionControl = new ActionControl.EditDsDocumentActionControl();
                    break;
                case DwhActionType.SetDsDocumentStatus:
                    actionControl = new ActionControl.SetDsDocumentStatusActionControl();
                    break;
                case DwhActionType.RunCalcMeasure:
                    actionControl = new ActionControl.RunCalcMeasureActionControl();
                    break;
                case DwhActionType.OpenFile:
                    actionControl = new ActionControl.OpenFileActionControl();
                    break;
                case DwhActionType.EditData:
                    actionControl = new ActionControl.EditDataActionControl();
                    break;
                case DwhActionType.CreateDictionaryItem2:
                    actionControl = new ActionControl.CreateDictionaryItem2ActionControl();
                    break;
                case DwhActionType.CreateDsDocument:
                    actionControl = new ActionControl.CreateDsDocumentActionControl();
                    break;
                case DwhActionType.CallControlProtocol:
                    actionControl = new ActionControl.CallControlProtocolActionControl();
                    break;
                case DwhActionType.RunEODTemplate:
                    actionControl = new ActionControl.RunEODTemplateActionControl();
                    break;
                case DwhActionType.EditDsDocument:
                    actionControl = new ActionControl.EditDsDocumentActionControl();
                    break;
                case DwhActionType.EditDictionaryItem2:
                    actionControl = new ActionControl.EditDictionaryItem2ActionControl();
                    break;
                case DwhActionType.DeleteDictionaryItem:
                    actionControl = new ActionControl.DeleteDictionaryItemActionControl();
                    break;
                case DwhActionType.ExportReport:
                    actionControl = new ActionControl.ExportReportActionControl();
                    break;
                case DwhActionType.OpenPivotTable:
                    actionControl = new ActionControl.OpenPivotTableActionControl();
                    break;
                // An unhandled type leaves actionControl null, and the method returns null without
                // touching the object.
                default:
                    break;
            }

            // Initialize runs only when both a control and an object exist; for a handled type the
            // object can be null only if a null-producing caller path supplied it, since a missing
            // object was replaced above.
            if ((actionControl != null) && (actionObject != null))
            {
                // The object is attached before Initialize is called, so the control already holds
                // it during initialization.
                actionControl.ActionObject = actionObject;
                // The drawing and dataset name are passed straight through from the caller; this
                // factory does not inspect or check them.
                actionControl.Initialize(_dxDraw, _dsName);
            }
            // The caller receives either null or a control that has its object attached and has
            // been initialized.
            return actionControl;
        }

        #endregion
    }
}
