namespace PegGame
{
    /// <summary>
    /// Collects a column and a row, each as a 1-based number within the board size, and a
    /// direction code 0 to 3, as in the Direction enum.
    /// </summary>
    public class PlayerMove
    {
        // Save player's selections in these variables
        private int ColChoice { get; set; }
        private int RowChoice { get; set; }
        private int Direction { get; set; }

        // Handles the gathering of input from the player and it's validation
        public void getMove(Board b)
        {
            // Messages to prompt player for input
            string promptCol = "Choose a column:";
            string promptRow = "Choose a row:";
            string promptDir = "Choose a direction (up, down, left, right):";

            // This version uses the RealValidInt method to also accept direction words.
            // It requires the number of rows/columns and number of directions from the caller
            ColChoice = PlayerControls.RealValidInt(promptCol, 1, b.boardArray.GetLength(1));
            RowChoice = PlayerControls.RealValidInt(promptRow, 1, b.boardArray.GetLength(0));
            // The range is 0 to 3, the codes that the direction words parse to, as in getValidMove.
            Direction = PlayerControls.RealValidInt(promptDir, 0, 3);
        }
    }
}
