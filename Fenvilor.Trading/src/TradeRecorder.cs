/*
 * Writes a header line, then one console line per trade in each received batch, using each trade's
 * own text form.
 */
using System;
using System.Linq;
using System.ServiceModel;

namespace Fenvilor
{
    /// <summary>
    /// A single shared instance handles every queued call.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class TradeRecorder : ITradeRecorder
    {
        void ITradeRecorder.RecordTrades(Trade[] trades)
        {
            Console.WriteLine("Recording trade ...");
            foreach (Trade tr in trades)
            {
                Console.WriteLine(String.Format("Recorded trade for {0}", tr));
            }
        }
    }

}
