// Stand-in for dclib.dll, the maker's native etalon calculation, which can't be had. It holds the
// one export that Selector's dcLib.CalcEtalon calls. Built with MSVC for x86, C++ linkage gives it
// the entry point that the DllImport names (?CalcEtalon@@YANNPAN00@Z). In an x86 developer prompt:
//   cl /LD /O2 dclib.cpp /Fe:dclib.dll
// and put dclib.dll beside Selector.exe.
#include <cmath>

// Etalon of a remedy on an organ: the root-mean-square distance between the organ's graph and the
// remedy's graph (18 points each), times the organ's pack and the remedy's three age/sex factors,
// over 3. A remedy close to the organ gives a small value; the scan keeps values from 0.02 to 0.8.
__declspec(dllexport) double CalcEtalon(double organPack, double* organGraph, double* processGraph, double* pfTable)
{
    double sum = 0;
    for (int i = 0; i < 18; i++)
    {
        double d = organGraph[i] - processGraph[i];
        sum += d * d;
    }
    return organPack * pfTable[0] * pfTable[1] * pfTable[2] * std::sqrt(sum / 18) / 3;
}
