/*
 * Groups one parsed dive's header, footer, final record and samples; DiveLogSamples stays null
 * until assigned.
 */
using System.Collections.Generic;

namespace DiveLogModels
{
    public class DiveLog
    {
        public DiveLogHeader DiveLogHeader { get; set; }
        public DiveLogFooter DiveLogFooter { get; set; }
        public FinalLog FinalLog { get; set; }
        public List<DiveLogSample> DiveLogSamples { get; set; }
    }
}
