/*
 * Starts the trading program, sends it one batch of two trades over basic HTTP on port 8086, and
 * checks the three lines it prints. The first line announces the recording, then one line follows
 * per trade, in order. A second test checks how an empty Trade formats.
 */
using System;
using System.ServiceModel;
using Fenvilor;
using Xunit;

namespace Tests
{
    public class TradingTests
    {
        [Fact]
        public void PrintsEachTradeOfABatch()
        {
            DateTime date = new DateTime(2026, 12, 24);
            using (RunningProgram program = new RunningProgram("Fenvilor.exe", "The trading service is available."))
            {
                ChannelFactory<ITradeRecorder> factory = new ChannelFactory<ITradeRecorder>(
                    new BasicHttpBinding(), "http://localhost:8086/TradeRecorder");
                // The first trade has an empty symbol and no date. The second has a symbol but no
                // count. The expected lines show each of these as ?.
                factory.CreateChannel().RecordTrades(new[]
                {
                    new Trade { Symbol = "", Count = 5 },
                    new Trade { Symbol = "ABC", Date = date }
                });
                factory.Close();

                // Each ReadLine waits up to 30 seconds and returns null on timeout, which fails
                // the assertion.
                Assert.Equal("Recording trade ...", program.ReadLine());
                Assert.Equal("Recorded trade for 5x? on ?", program.ReadLine());
                Assert.Equal("Recorded trade for ?xABC on " + date.ToShortDateString(), program.ReadLine());
            }
        }

        [Fact]
        public void NullSymbolPrintsAsQuestionMark()
        {
            // Nothing is set on this Trade, so count, symbol and date all print as ?, and a null
            // symbol looks the same as the empty one above.
            Assert.Equal("?x? on ?", new Trade().ToString());
        }
    }
}
