/*
 * Exposes one native cdecl function from dclib.dll that takes an organ pack value and three double
 * arrays and returns a double.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;

namespace Selector.Classes
{
    static class dcLib
    {
        [DllImport("dclib.dll", EntryPoint = "?CalcEtalon@@YANNPAN00@Z", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern Double CalcEtalon(Double organPack, Double[] organGraph, Double[] processGraph, Double[] pfTable);
    }
}
