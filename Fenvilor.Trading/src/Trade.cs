/*
 * Carries one trade across the wire and formats it, printing "?" for each missing part.
 */
using System;
using System.Runtime.Serialization;

namespace Fenvilor
{
    [DataContract(Namespace = "Fenvilor", Name = "Trade")]
    public class Trade
    {
        [DataMember]
        public string Symbol;

        [DataMember]
        public long? Count;

        [DataMember]
        public DateTime? Date;

        public override string ToString()
        {
            // An empty symbol prints as "?" just like a null one.
            string sym = Symbol != null ? Symbol != String.Empty ? Symbol : "?" : "?";
            string dt = Date.HasValue ? Date.Value.ToShortDateString() : "?";
            string ct = Count.HasValue ? Count.ToString() : "?";

            // Count 5, symbol "ABC" and no date give "5xABC on ?".
            return String.Format("{0}x{1} on {2}", ct, sym, dt);
        }
    }
}
