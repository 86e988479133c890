/*
 * IDispatch COM result of an identifier query: a stored count and an indexed getter that returns
 * one BasicInfoCFDI per call.
 */
using System;
using System.Runtime.InteropServices;

namespace PrideRo.ConsultaDomain
{
    [Guid("714C21B3-BE77-4267-8B76-9F96DF338D5D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iResultConsultaIDs
    {
        [DispId (406)]
        int BasicInfoLength { get; set; }

        [DispId(407)]
        BasicInfoCFDI getBasicInfo(int index);
    }
}
