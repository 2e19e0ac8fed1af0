/*
 * Keeps a scoreboard for two sides, red and blue. Button handlers count hits and warnings into
 * fields and show them on labels. The calculate handler turns those counts into marks out of 20:
 * the side with more hits keeps 20 minus its warnings, while the other side's mark shrinks with
 * the hit gap through resultForLoser before its own warnings come off. Counts carry over between
 * calculations until the clear handler resets them.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRA
{
    [DesignTimeVisible(false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Hit and warning counts start at 0 and change only through the button handlers below.
        /// </summary>
        private int blue;
        private int red;
        private int Wblue;
        private int Wred;
        /// <summary>
        /// Written on every call of resultForLoser just before it is returned.
        /// </summary>
        private int FinalResult;
        /// <summary>
        /// Full mark each side starts from; the winner's mark and the loser's table are both
        /// measured from it.
        /// </summary>
        private int origin = 20;


        public MainPage()
        {
            // Builds the XAML controls the handlers reach, such as lblRedHitCount, so it must run
            // before any label is touched.
            InitializeComponent();
        }
        private void BtnRed_OnClicked(object sender, EventArgs e)
        {
            red++;
            lblRedHitCount.Text = "Hit Count : " + red;
        }

        private void BtnWarningRed_OnClicked(object sender, EventArgs e)
        {
            Wred++;
            lblWarningRed.Text = Wred.ToString();
        }

        private void BtnBlue_OnClicked(object sender, EventArgs e)
        {
            blue++;
            lblBlueHitCount.Text = "Hit Count : " + blue;
        }

        private void BtnWarningBlue_OnClicked(object sender, EventArgs e)
        {
            Wblue++;
            lblWarningBlue.Text = Wblue.ToString();
        }

        private void BtnClear_OnClicked(object sender, EventArgs e)
        {
            red = 0;
            blue = 0;
            Wred = 0;
            Wblue = 0;

            // After clearing, the hit labels show a bare 0 rather than the "Hit Count : " text the
            // hit buttons write.
            lblRedHitCount.Text = red.ToString();
            lblWarningRed.Text = Wred.ToString();
            lblBlueHitCount.Text = blue.ToString();
            lblWarningBlue.Text = Wblue.ToString();
            lblRedResult.Text = "Result";
            lblBlueResult.Text = "Result";
        }

        /// <summary>
        /// Gives the losing side's mark before warnings, from the hit gap: a gap of 1 keeps 20, and
        /// one more mark is lost for each further block of three (2–4 → 19, 5–7 → 18, up to 14 and
        /// above → 15).
        /// </summary>
        private int resultForLoser(int gap)
        {
            switch (gap)
            {
                case 1: FinalResult = origin;
                    break;
                case 2: FinalResult = origin - 1;
                    break;
                case 3: FinalResult = origin - 1;
                    break;
                case 4: FinalResult = origin - 1;
                    break;
                case 5: FinalResult = origin - 2;
                    break;
                case 6: FinalResult = origin - 2;
                    break;
                case 7: FinalResult = origin - 2;
                    break;
                case 8: FinalResult = origin - 3;
                    break;
                case 9: FinalResult = origin - 3;
                    break;
                case 10: FinalResult = origin - 3;
                    break;
                case 11: FinalResult = origin - 4;
                    break;
                case 12: FinalResult = origin - 4;
                    break;
                case 13: FinalResult = origin - 4;
                    break;
                case 14: FinalResult = origin - 5;
                    break;
                case 15: FinalResult = origin - 5;
                    break;
                // Gaps of 16 or more get 15 here; BtnCalc passes only positive gaps, so 0 and
                // negatives do not arrive.
                default: FinalResult = origin - 5;
                    break;
            }

            return FinalResult;
        }

        private async void BtnCalc_OnClicked(object sender, EventArgs e)
        {
            // Example: red 9 hits, blue 3, Wred 1, Wblue 2 gives a gap of 6, hence 18, so red
            // shows 19 and blue shows 16.
            if (red > blue)
            {
                lblRedResult.Text =  (origin - Wred).ToString();
                lblBlueResult.Text = (resultForLoser(red - blue) - Wblue).ToString();
            }
            else if (blue > red)
            {
                lblRedResult.Text = (resultForLoser(blue - red) - Wred).ToString();
                lblBlueResult.Text = (origin - Wblue).ToString();
            }
            else
            {
                // On a tie both sides keep 20 minus warnings, and the alert leaves the choice of
                // winner to the user.
                lblRedResult.Text =  (origin - Wred).ToString();
                lblBlueResult.Text = (origin - Wblue).ToString();

                await DisplayAlert("Information", "Hit counts are equal,\nchoose the appropriate winner!!", "OK");
            }

            // Shown after every calculation, and on a tie only after the first alert is dismissed,
            // since each await waits for OK.
            await DisplayAlert("Information", "Winner should get 20 marks even if he had Warning!!", "OK");

        }
    }
}
