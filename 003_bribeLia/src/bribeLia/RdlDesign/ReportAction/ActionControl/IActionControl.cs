using bribeLia.RdlDesign.ReportAction.ActionObject;

namespace bribeLia.RdlDesign.ReportAction.ActionControl
{
    /// <summary>
    /// Визуальное отображение действия: ActionFactory sets the object, then initializes the control
    /// with the drawing and the data set name.
    /// </summary>
    public interface IActionControl
    {
        BaseActionObject ActionObject { get; set; }

        void Initialize(DesignXmlDraw _dxDraw, string _dsName);
    }
}
