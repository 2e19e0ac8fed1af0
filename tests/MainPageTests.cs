/*
 * Drives the app's main page by tapping buttons found by name, then checks the text of named
 * labels and the messages of any alerts raised. xUnit builds a new instance of the test class for
 * each test, so each test starts with a fresh page and an empty alert list. The constructor sets
 * up the stub platform, builds the page and listens for its alert signal before any tap. The
 * calculation tests fix the scoring: the side with more hits gets 20, and the other side's mark
 * falls with the hit gap and with its warnings.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace BRA
{
    public class MainPageTests
    {
        private readonly Page page;
        /// <summary>
        /// Holds the message of each alert in the order the page raised it, so tests can compare
        /// the whole sequence.
        /// </summary>
        private readonly List<string> alerts = new List<string>();

        public MainPageTests()
        {
            PlatformServices.Init();
            page = new App().MainPage;
            page.IsPlatformEnabled = true;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (sender, alert) =>
            {
                alerts.Add(alert.Message);
                // Completes the alert with false, as if the cancel button were chosen, so any code
                // awaiting the alert can continue.
                alert.SetResult(false);
            }, page);
        }

        private void Tap(string name, int times = 1)
        {
            // A count of zero or less taps nothing.
            for (var i = 0; i < times; i++)
            {
                page.FindByName<Button>(name).SendClicked();
            }
        }

        private string Text(string name)
        {
            return page.FindByName<Label>(name).Text;
        }

        [Fact]
        public void StartOpensOnMainPage()
        {
            Assert.IsType<MainPage>(page);
        }

        [Fact]
        public void HitsAreCountedPerSide()
        {
            Tap("btnRed", 2);
            Tap("btnBlue");
            Assert.Equal("Hit Count : 2", Text("lblRedHitCount"));
            Assert.Equal("Hit Count : 1", Text("lblBlueHitCount"));
        }

        [Fact]
        public void WarningsAreCountedPerSide()
        {
            Tap("btnWarningRed");
            Tap("btnWarningBlue", 2);
            Assert.Equal("1", Text("lblWarningRed"));
            Assert.Equal("2", Text("lblWarningBlue"));
        }

        [Fact]
        public void ClearResetsCountsAndResults()
        {
            Tap("btnRed");
            Tap("btnBlue");
            Tap("btnWarningRed");
            Tap("btnWarningBlue");
            Tap("btnCalc");
            Tap("btnClear");
            Assert.Equal(new[] { "0", "0", "0", "0", "Result", "Result" },
                new[] { Text("lblRedHitCount"), Text("lblBlueHitCount"), Text("lblWarningRed"), Text("lblWarningBlue"), Text("lblRedResult"), Text("lblBlueResult") });
            Tap("btnRed");
            // After a clear, hits count up from zero again, so one tap shows 1.
            Assert.Equal("Hit Count : 1", Text("lblRedHitCount"));
        }

        [Fact]
        public void CalculateWithRedAheadMarksBothSidesThenInforms()
        {
            Tap("btnRed", 12);
            Tap("btnBlue", 5);
            Tap("btnWarningBlue", 2);
            Tap("btnCalc");
            Assert.Equal("20", Text("lblRedResult"));
            Assert.Equal("16", Text("lblBlueResult"));
            // Red has 12 hits and blue 5, a gap of 7. Blue's mark for that gap is 18, and its 2
            // warnings take it to 16.
            Assert.Equal(new[] { "Winner should get 20 marks even if he had Warning!!" }, alerts);
        }

        [Fact]
        public void CalculateWithBlueAheadMarksRedFromTheGap()
        {
            Tap("btnBlue", 2);
            Tap("btnWarningRed");
            Tap("btnCalc");
            // Blue leads by 2, so red's gap mark is 19, and its one warning takes it to 18.
            Assert.Equal("18", Text("lblRedResult"));
            Assert.Equal("20", Text("lblBlueResult"));
        }

        [Fact]
        public void CalculateOnATieGivesBothTheWinnersMarkAndAlertsTieFirst()
        {
            Tap("btnRed");
            Tap("btnBlue");
            Tap("btnWarningRed");
            Tap("btnCalc");
            Assert.Equal("19", Text("lblRedResult"));
            Assert.Equal("20", Text("lblBlueResult"));
            // On a tie, red's one warning takes it from 20 to 19. The tie alert comes before the
            // winner alert.
            Assert.Equal(new[] { "Hit counts are equal,\nchoose the appropriate winner!!", "Winner should get 20 marks even if he had Warning!!" }, alerts);
        }

        [Fact]
        public void CalculateLosesOneMarkForEachFurtherBlockOfThreeHits()
        {
            // The value at index gap−1 is the loser's mark: a gap of 1 gives 20, 2–4 give 19, 5–7
            // give 18, and so on down to 15 at 14–15.
            var expected = new[] { 20, 19, 19, 19, 18, 18, 18, 17, 17, 17, 16, 16, 16, 15, 15 };
            for (var gap = 1; gap <= 15; gap++)
            {
                // Each pass adds one red hit and recalculates without clearing, so the gap equals
                // the loop counter.
                Tap("btnRed");
                Tap("btnCalc");
                Assert.Equal(expected[gap - 1].ToString(), Text("lblBlueResult"));
            }
        }

        [Fact]
        public void CalculateWithAGapAboveFifteenGivesTheLowestMark()
        {
            Tap("btnRed");
            Tap("btnCalc");
            Tap("btnClear");
            Tap("btnRed", 17);
            Tap("btnCalc");
            // A gap of 17 gives 15, the same mark as gaps 14 and 15.
            Assert.Equal("15", Text("lblBlueResult"));
        }
    }
}
