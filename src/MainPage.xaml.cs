/*
 * Runs a two-player Hare and Hounds game on a grid of buttons, where each square is identified by
 * its Margin (columns 165 apart, rows 130 apart) and each piece by the square's background colour:
 * white for the hare, brown for hounds, black for empty. ButtonClick_Click takes each square click
 * as either picking a piece or picking its destination. It checks the step against the stored
 * Margin of the chosen piece, repaints both squares, passes the turn and calls voidWin.
 * btnStart_Click resets the board through voidSetCurrentPlayers, which gives the hounds the first
 * turn, and voidWin only reports results without stopping play.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace WPHareAndHounds
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Hare is true on the hare's turn and false on the hounds' turn; Select is true while the
        /// player must pick a piece and false while they must pick its destination.
        /// </summary>
        Boolean Hare = false, Select = true;
        /// <summary>
        /// Scratch brush reused to read the colour of whichever button is being inspected; every
        /// colour check overwrites it.
        /// </summary>
        SolidColorBrush brush = new SolidColorBrush();
        /// <summary>
        /// Counts sideways hound moves since the last forward hound move or stalling win; hare moves
        /// leave it unchanged.
        /// </summary>
        int intStalling;
        /// <summary>
        /// Margins of the hare's square and of the currently selected hound; every move is tested
        /// as an offset from one of these.
        /// </summary>
        Thickness thHare, thHound;
        /// <summary>
        /// btnSelect holds the square picked by the first click of a move and btnMove the
        /// destination picked by the second.
        /// </summary>
        Button btnMove, btnSelect;
        // Constructor
        public MainPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles a click in two phases per turn. A wrong colour shows a message and keeps the
        /// phase, while a black square that is not a legal step is silently ignored, so the player
        /// stays in the destination phase. Only a completed move flips Hare and sets Select back to
        /// true.
        /// </summary>
        private void ButtonClick_Click(object sender, RoutedEventArgs e)
        {
            if (Hare == true)
            {
                if (Select == true)
                {
                    btnSelect = (Button)sender;
                    brush = (SolidColorBrush)btnSelect.Background;
                    if (brush.Color == (Colors.White))
                    {
                        thHare = btnSelect.Margin;
                        Select = false;
                    }
                    else
                        MessageBox.Show("You have to select the white brick");
                }
                else
                {
                    btnMove = (Button)sender;
                    brush = (SolidColorBrush)btnMove.Background; if (brush.Color == (Colors.Black))
                    {
                        // From these three squares the hare may only step orthogonally, and
                        // elsewhere it may also step diagonally; for example, from (15,265) a
                        // click on (180,135) fails the test below, while from (180,265) the same
                        // click passes.
                        if (btnSelect.Margin.Left == 180 && btnSelect.Margin.Top == 395 || btnSelect.Margin.Left == 15 && btnSelect.Margin.Top == 265 || btnSelect.Margin.Left == 345 && btnSelect.Margin.Top == 265)
                        {
                            if (btnMove.Margin.Top == thHare.Top && btnMove.Margin.Left == (thHare.Left - 165) || btnMove.Margin.Top == thHare.Top && btnMove.Margin.Left == (thHare.Left + 165) || btnMove.Margin.Top == (thHare.Top - 130) && btnMove.Margin.Left == thHare.Left || btnMove.Margin.Top == (thHare.Top + 130) && btnMove.Margin.Left == thHare.Left)
                            {
                                // The colours are the board state that later clicks and voidWin
                                // read, so both squares must be repainted before voidWin runs.
                                btnSelect.Background = new SolidColorBrush(Colors.Black);
                                btnMove.Background = new SolidColorBrush(Colors.White);
                                thHare = btnMove.Margin;
                                Hare = false;
                                Select = true;
                                voidWin();
                            }
                        }
                        else
                        {
                            // Row and column offsets are tested separately, so any of the eight
                            // neighbours qualifies; the zero offset in both matches only the
                            // hare's own square, which is white and already rejected by the black
                            // check.
                            if (btnMove.Margin.Top == thHare.Top - 130 || btnMove.Margin.Top == thHare.Top + 130 || btnMove.Margin.Top == thHare.Top)
                            {
                                if (btnMove.Margin.Left == thHare.Left - 165 || btnMove.Margin.Left == thHare.Left + 165 || btnMove.Margin.Left == thHare.Left)
                                {
                                    btnSelect.Background = new SolidColorBrush(Colors.Black);
                                    btnMove.Background = new SolidColorBrush(Colors.White);
                                    thHare = btnMove.Margin;
                                    Hare = false;
                                    Select = true;
                                    voidWin();
                                }
                            }
                        }
                    }
                    else
                        MessageBox.Show("Choose a black brick to move to");
                }
            }
            else
            {
                if (Select == true)
                {
                    btnSelect = (Button)sender;
                    brush = (SolidColorBrush)btnSelect.Background;
                    if (brush.Color == (Colors.Brown))
                    {
                        thHound = btnSelect.Margin;
                        Select = false;
                    }
                    else
                        MessageBox.Show("You have to select one of the brown");
                }
                else
                {
                    btnMove = (Button)sender;
                    brush = (SolidColorBrush)btnMove.Background; if (brush.Color == (Colors.Black))
                    {
                        // Hounds share the same three restricted squares, where they may only step
                        // forward (Top minus 130) or sideways, never diagonally. No branch accepts
                        // Top plus 130, so a hound never moves back.
                        if (btnSelect.Margin.Left == 180 && btnSelect.Margin.Top == 395 || btnSelect.Margin.Left == 15 && btnSelect.Margin.Top == 265 || btnSelect.Margin.Left == 345 && btnSelect.Margin.Top == 265)
                        {
                            if (btnMove.Margin.Top == thHound.Top - 130 && btnMove.Margin.Left == thHound.Left)
                            {
                                btnMove.Background = new SolidColorBrush(Colors.Brown);
                                thHound = btnMove.Margin;
                                btnSelect.Background = new SolidColorBrush(Colors.Black);
                                Hare = true;
                                Select = true;
                                // A forward hound move clears the stalling count.
                                intStalling = 0;
                                voidWin();

                            }
                            else if (btnMove.Margin.Top == thHound.Top && (btnMove.Margin.Left == thHound.Left - 165 || btnMove.Margin.Left == thHound.Left + 165))
                            {
                                btnMove.Background = new SolidColorBrush(Colors.Brown);
                                thHound = btnMove.Margin;
                                // A sideways move adds one to the stalling count that voidWin
                                // compares with 10.
                                intStalling++;
                                btnSelect.Background = new SolidColorBrush(Colors.Black);
                                Hare = true;
                                Select = true;
                                voidWin();

                            }

                        }
                        else
                        {
                            // Away from the restricted squares a hound may step forward straight
                            // or diagonally; for example, from (180,265) it can reach (15,135),
                            // (180,135) or (345,135).
                            if (btnMove.Margin.Top == thHound.Top - 130 && btnMove.Margin.Left == thHound.Left || btnMove.Margin.Top == thHound.Top - 130 && btnMove.Margin.Left == thHound.Left + 165 || btnMove.Margin.Top == thHound.Top - 130 && btnMove.Margin.Left == thHound.Left - 165)
                            {
                                btnMove.Background = new SolidColorBrush(Colors.Brown);
                                thHound = btnMove.Margin;
                                btnSelect.Background = new SolidColorBrush(Colors.Black);
                                Hare = true;
                                Select = true;
                                intStalling = 0;
                                voidWin();


                            }
                            else if (btnMove.Margin.Top == thHound.Top && (btnMove.Margin.Left == thHound.Left - 165 || btnMove.Margin.Left == thHound.Left + 165))
                            {
                                btnMove.Background = new SolidColorBrush(Colors.Brown);
                                thHound = btnMove.Margin;
                                btnSelect.Background = new SolidColorBrush(Colors.Black);
                                Hare = true;
                                Select = true;
                                intStalling++;
                                voidWin();
                            }
                        }

                    }
                    else if (brush.Color == (Colors.Brown))
                    {
                        // Clicking another brown square while a destination is awaited switches
                        // the selection to that hound instead of moving.
                        btnSelect = (Button)sender;
                        thHound = btnSelect.Margin;
                    }
                }
            }
        }

        /// <summary>
        /// Resets the game by painting every button in ContentPanel black, then placing the hare on
        /// button1 and the hounds on button4, button8 and button11. It also restores the two purple
        /// control buttons and gives the hounds the first turn with a zero stalling count.
        /// </summary>
        private void voidSetCurrentPlayers()
        {
            // Painting button1 first ensures the scan finds a white button. If another square is
            // still white from an earlier game, the scan may pick it, so thHare is set to button1
            // below.
            button1.Background = new SolidColorBrush(Colors.White);
            // The foreach casts every child to Control, and the empty catch swallows any exception
            // from the scan; the fixed placement after it still runs.
            try
            {
                foreach (Control ctr in ContentPanel.Children)
                {
                    if (ctr is Button)
                    {
                        brush = (SolidColorBrush)ctr.Background;
                        if (brush.Color == (Colors.White))
                        {
                            thHare = ctr.Margin;
                        }
                        ctr.Background = new SolidColorBrush(Colors.Black);

                    }
                }
            }
            catch { }

            button1.Background = new SolidColorBrush(Colors.White);
            thHare = button1.Margin;
            button4.Background = new SolidColorBrush(Colors.Brown);
            button8.Background = new SolidColorBrush(Colors.Brown);
            button11.Background = new SolidColorBrush(Colors.Brown);
            btnHelp.Background = new SolidColorBrush(Colors.Purple);
            btnStart.Background = new SolidColorBrush(Colors.Purple);
            Hare = false;
            Select = true;
            //int variabel auf 0
            intStalling = 0;
        }

        /// <summary>
        /// Every press starts a fresh game, so a game in progress is discarded.
        /// </summary>
        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            voidSetCurrentPlayers();
            btnStart.Content = "Restart";
        }

        /// <summary>
        /// Checks the end conditions after every move of either side and reports them only through
        /// message boxes, so the board and turn state are left as they are and play can continue.
        /// </summary>
        private void voidWin()
        {
            int intLose = 0;
            // The hare wins by reaching button4, one of the hounds' starting squares.
            brush = (SolidColorBrush)button4.Background;
            if (brush.Color == (Colors.White))
            {
                MessageBox.Show("The Hare won");
            }
            // The count is compared with exactly 10 and then cleared, so the message appears once
            // for each run of ten sideways hound moves without a forward move in between.
            if (intStalling == 10)
            {
                MessageBox.Show("The Hare won");
                intStalling = 0;

            }
            // The hound win is tested only while the hare is on one of these three squares; a hare
            // surrounded anywhere else is never reported as caught.
            if (thHare.Left == (345) && thHare.Top == (265) || thHare.Left == (15) && thHare.Top == (265) || thHare.Left == (180) && thHare.Top == (5))
            {
                // Scans the 3x3 block around the hare, skipping the diagonals where the hare moves only
                // orthogonally. The hare's own square is white, so it never counts.
                for (int intLeft = -165; intLeft < (166); intLeft += 165)
                {
                    for (int intTop = -130; intTop < (131); intTop += 130)
                    {
                        // Each offset pair rescans every child of ContentPanel; the empty catch
                        // quietly ends that pass on any exception.
                        try
                        {


                            foreach (Control ctr in ContentPanel.Children)
                            {
                                if (ctr is Button)
                                {
                                    // Diagonal offsets count only when the hare is on the top
                                    // square (Top 5). For example, with the hare at (345,265) only
                                    // orthogonal squares such as (180,265), (345,135) and
                                    // (345,395) can match.
                                    if (ctr.Margin.Left == thHare.Left + intLeft && ctr.Margin.Top == thHare.Top + intTop && (intLeft == 0 || intTop == 0 || thHare.Top == (5)))
                                    {
                                        brush = (SolidColorBrush)ctr.Background; if (brush.Color == (Colors.Brown))
                                        {
                                            intLose++;
                                            // Three brown neighbours means every square the hare
                                            // could move to holds a hound.
                                            if (intLose == 3)
                                            {
                                                MessageBox.Show("The Hounds won");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    }


                }
            }
        }


        /// <summary>
        /// Shows the rules text only and leaves the game state unchanged.
        /// </summary>
        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Hare & Hounds, classic board game. The hare must get to the brick at the bottom to win, the Hounds must corner the Hare in order to win. If the hounds move side ways for more than 10 times they loose since they are 'Stalling'");
        }

    }
}
