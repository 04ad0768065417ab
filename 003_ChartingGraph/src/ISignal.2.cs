/*
 * Declares the members every signal exposes: SetParams takes arguments, Compute runs, and
 * GetResults returns a List of SignalResult; alongside these sit settable counters, a key, an
 * argument array and selection flags, with IsAvailable read-only.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Charting.Graph
{
    public interface ISignal
    {
        void Compute();
        void SetParams(params object[] args);

        List<SignalResult> GetResults();

        bool IsAvailable { get;}

        int LastResultCount { get; set; }
        int EndRecordCount { get; set; }

        string sigkey { get; set;}
        bool IsSelect { get; set;}

        bool IsDefaultSel { get; set; }
        object[] ArgsVal { get; set; }
    }
}
