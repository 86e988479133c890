// Stand-in for the DWH helper library (outside code, not to be had here): the kinds of DWH object
// an action can open, and one object as the object navigator hands it over.
namespace Keysystems.DWH2.ReportingHelper
{
    public enum DwhActionObject
    {
        Report,
        Document,
        Dictionary,
        RunCalcMeasure,
        EodTemplate,
        CalcTable,
        PivotTable,
        InputForm,
        ControlProtocol
    }

    public class TreePoint
    {
        public TreePoint(string name, int id, object value)
        {
            Name = name;
            Id = id;
            Value = value;
        }

        public string Name { get; private set; }

        public int Id { get; private set; }

        /// <summary>The object as the catalogue holds it.</summary>
        public object Value { get; private set; }
    }
}
