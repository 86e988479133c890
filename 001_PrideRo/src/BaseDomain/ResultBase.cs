/*
 * Holds two string lists for COM callers, additional information and licensing information, and
 * hands them out one entry at a time through index getters because both arrays are internal and
 * filled by code in the same assembly. The two Length properties are separate counters that
 * nothing here ties to the arrays, so whoever fills an array must also set its count.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo.BaseDomain
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients get no generated class interface and reach the
    /// class only through the interfaces it implements, while the fixed Guid and ProgId identify it
    /// when COM clients create it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(iResultBase))]
    [Guid("497BD9FB-56C2-4C22-8744-62DF6EC01C45")]
    [ProgId("PrideRo.ResultBase")]
    public class ResultBase : iResultBase
    {
        internal string[] informacionAdicional;
        internal string[] informacionLicenciamiento;
        private int informacionAdicionalLength;
        private int informacionLicenciamientoLength;

        public int InformacionAdicionalLength
        {
            get { return informacionAdicionalLength; }
            set { informacionAdicionalLength = value; }
        }

        public int InformacionLicenciamientoLength
        {
            get { return informacionLicenciamientoLength; }
            set { informacionLicenciamientoLength = value; }
        }

        public string getInfoAdicional(int index)
        {
            try
            {
                return informacionAdicional[index];
            }
            catch (System.Exception e)
            {
                // An index outside 0 to Length-1 and an array that was never filled (null) both
                // end here with the same generic message.
                throw new System.Exception("Error: índice incorrecto.");
            }
        }

        public string getInfoLicenciamiento(int index)
        {
            try
            {
                return informacionLicenciamiento[index];
            }
            catch (System.Exception e)
            {
                throw new System.Exception("Error: índice incorrecto.");
            }
        }
    }//ResultBase
}
