// Stand-in for the Conciliacion library's cancellation (CancelacionCFD) and the service behind it:
// marks the issuer's documents cancelled in the store and returns the receipt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Conciliacion.BaseDomain;
using Conciliacion.Domain;

namespace Conciliacion.CancelacionCFD
{
    public class Licenciamiento : LicenciamientoBase { }

    public class ControlTag
    {
        public Licenciamiento licenciamiento { get; set; }
    }

    public class CancelacionFolios
    {
        public string UUID { get; set; }
    }

    public class Cancelacion
    {
        public string rfcEmisor { get; set; }
        public DateTime Fecha { get; set; }
        public CancelacionFolios[] Folios { get; set; }
    }

    public class AcuseFolio
    {
        public string UUID { get; set; }
        public string EstatusUUID { get; set; }
    }

    /// <summary>Digest of the receipt; the stand-in signs nothing with the caller's key.</summary>
    public class SignatureType
    {
        public string DigestMethod { get; set; }
        public string DigestValue { get; set; }
    }

    public class Acuse
    {
        public DateTime Fecha { get; set; }
        public string RfcEmisor { get; set; }
        public SignatureType Signature { get; set; }
        public AcuseFolio[] Folios { get; set; }
    }

    public class CancelacionCFD_Service
    {
        /// <summary>
        /// One status a folio: 201 cancelled now, 202 cancelled before, 205 no document of the
        /// issuer with that UUID in the store.
        /// </summary>
        public Acuse cancelaCFDSignature(ConsultingProvider endpoints, ControlTag controlTag, Cancelacion cancelacion,
            ParamBaseServices paramBase, ProxyInfo proxy, int timeOut)
        {
            Almacen almacen = new Almacen(endpoints);
            List<Comprobante> todos = almacen.Comprobantes();
            HashSet<string> cancelados = almacen.Cancelados();
            List<AcuseFolio> folios = new List<AcuseFolio>();
            foreach (CancelacionFolios f in cancelacion.Folios ?? new CancelacionFolios[0])
            {
                string estatus = "201";
                if (!todos.Any(c => Almacen.Igual(c.UUID, f.UUID) && Almacen.Igual(c.RFCEmisor, cancelacion.rfcEmisor)))
                    estatus = "205";
                else if (!cancelados.Add(f.UUID))
                    estatus = "202";
                else
                    almacen.Cancelar(f.UUID);
                folios.Add(new AcuseFolio { UUID = f.UUID, EstatusUUID = estatus });
            }
            Acuse acuse = new Acuse { Fecha = DateTime.Now, RfcEmisor = cancelacion.rfcEmisor, Folios = folios.ToArray() };
            string texto = acuse.RfcEmisor + "|" + acuse.Fecha.ToString("s") + "|"
                + string.Join(";", acuse.Folios.Select(f => f.UUID + "=" + f.EstatusUUID));
            using (SHA256 sha = SHA256.Create())
            {
                acuse.Signature = new SignatureType
                {
                    DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256",
                    DigestValue = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(texto)))
                };
            }
            return acuse;
        }
    }
}
