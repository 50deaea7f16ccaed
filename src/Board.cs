using System;
using System.Linq;
using System.Collections.Generic;

namespace PegGame
{
    /// <summary>
    /// Holds one peg solitaire board as a grid of characters, where '@' is a peg and '-' is an
    /// empty hole. Other characters are printed but never counted as pegs.
    /// </summary>
    public class Board
    {
        /// <summary>
        /// The layout is written into this array elsewhere, so it must be set before DisplayBoard
        /// or any move check runs.
        /// </summary>
        public char[,] boardArray;
        public Layouts Type { get; set; }
        private int PegCount { get; set; }

        /// <summary>
        /// Set by DisplayBoard on both a win and a loss. Main stops its loop on it.
        /// </summary>
        public bool GameOver {get; set;} = false;

        // Retain knowledge of if the board has been displayed before so we can skip the PegCount display once for first display
        private bool created = false;

        /// <summary>
        /// The number is cast straight to Layouts with no range check. It must already match an
        /// enum value: 0 is Cross and 3 is Simplet.
        /// </summary>
        public Board(int boardSelection)        // Constructor for board object, accepts an integer value for the layout
        {
            Type = (Layouts)boardSelection;     // Use the number received from the calling program to create the proper type
        }

        public void DisplayBoard()              // This will handle displaying the board
        {
            // Rows come from dimension 0 and columns from dimension 1, the same [row, col] order
            // that the moves use.
            int rows = boardArray.GetLength(0);
            int cols = boardArray.GetLength(1);

            List<int[]> pegs = new List<int[]>();

            int rowNumbers = 1;
            
            // Display column numbers on the first line
            Console.WriteLine(Environment.NewLine);

            // This prints one more number than there are columns. The leading 0 sits above the
            // row-number column, so a 7-wide board shows "0 1 2 ... 7".
            for (int k = 0; k < (boardArray.GetLength(1) + 1); k++)     // It needs an extra number to start at "1" instead of "0"
            { 
                Console.Write(k.ToString() + " ");
            }

            // Top line separator
            Console.Write(Environment.NewLine);
            
            // Go through the row and column values in the array and output the board. Also record the location of all the pegs in a List.
            PegCount = 0;
            // This pass counts the pegs and also collects their coordinates, so
            // CountMovesAvailable only tests squares that hold a peg.
            for (var i = 0; i < rows; i++)
            {
                Console.Write(rowNumbers.ToString() + " ");
                rowNumbers++;

                // Iterate through the columns
                for (var j = 0; j < cols; j++)
                {
                    Console.Write("{0} ", boardArray[i, j]);

                    if (boardArray[i, j] == '@')
                    {
                        pegs.Add(new int[] { i, j });
                        PegCount++;
                    }
                }
                Console.Write(Environment.NewLine);
            }

            // Assuming the board has been created at least once already, output the results
            if (created == true)
            {
                Console.Write(Environment.NewLine);
                // CountMovesAvailable may be called up to three times here, and each call rescans
                // every peg in all four directions.
                if (CountMovesAvailable(pegs, this) > 0)
                {
                    Console.WriteLine("There are {0} pegs on the board, with {1} possible moves.", PegCount, CountMovesAvailable(pegs, this));
                }
                else if (CountMovesAvailable(pegs, this) == 0 && PegCount > 1)
                {
                    Console.WriteLine("No valid moves remain. You lose with {0} pegs left on the board.", PegCount);
                    GameOver = true;
                }
                else if (PegCount == 1)
                {
                    Console.WriteLine("Congratulations! You won!");
                    GameOver = true;
                }
                else
                {
                    Console.WriteLine("Something broke :( \nTry resetting the program.");
                }
            }
            else
            {
                created = true;
            }

            return;
        }

        // Count the number of moves available on the board using all available pegs
        public int CountMovesAvailable(List<int[]> pegs, Board board)
        {
            List<int[]> upMoves = new List<int[]>();        // For pegs moving up
            List<int[]> rightMoves = new List<int[]>();     // For pegs moving right
            List<int[]> downMoves = new List<int[]>();      // For pegs moving down
            List<int[]> leftMoves = new List<int[]>();      // For pegs moving left

            List<List<int[]>> allMoves = new List<List<int[]>>();

            int movesfound = 0;

            // First create move lists for each direction to run through to save space
            foreach (int[] coordinate in pegs)
            {
                int row = coordinate[0];
                int col = coordinate[1];

                // The third value is the direction code that the switch in IsValidMove reads.
                upMoves.Add(new int[] { row, col, (int)Direction.Up });
                rightMoves.Add(new int[] { row, col, (int)Direction.Right });
                downMoves.Add(new int[] { row, col, (int)Direction.Down });
                leftMoves.Add(new int[] { row, col, (int)Direction.Left });
            }

            allMoves.Add(upMoves);
            allMoves.Add(rightMoves);
            allMoves.Add(downMoves);
            allMoves.Add(leftMoves);

            // Then run through each move option for every peg in the passed-in list
            foreach (List<int[]> moveList in allMoves)
            {
                foreach (int[] coordinate in moveList)
                {
                    if (PlayerControls.IsValidMove(coordinate,board))
                    {
                        movesfound += 1;
                    }
                }
            }

            return movesfound;
        }
    }
}
