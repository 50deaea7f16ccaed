using System;
using System.Linq;

namespace PegGame
{
    class PegGame
    {
        static void Main(string[] args)
        {
            // The choice is 0-based, matching the Layouts enum values.
            Board b = new Board(PlayerControls.BoardSelect(BoardControl.prompt, BoardControl.min, BoardControl.max));
                                                             // New board gets creates with selection from user
            BoardControl.createBoard(b);                               // Send the board to the create method in the BoardControl class to set up its array

            // This first display only draws the board. Its counts and win check are skipped until
            // after the first move.
            b.DisplayBoard();                                // Display the board's initial state and available moves

            // GameOver is set true for both a win and a loss. If no pegs are left, it is never set.
            while (!b.GameOver)                             // Keep going until the game is over, as set by DisplayBoard
            {
                int[] selection = PlayerControls.getValidMove(b);           // Have user select the move they want to make

                if (PlayerControls.IsValidMove(selection, b))               // Check if that selection is valid
                {
                    PlayerControls.performMove(selection, b);               // Move the pegs to their new locations
                }
                else { Console.WriteLine("\nSorry, that's not a valid move."); }   // Notify user if the select was invalid

                b.DisplayBoard();       // Display the board now that the move has been made
            }

            Console.WriteLine("This is the end of the progam.");
        }
    }
}
