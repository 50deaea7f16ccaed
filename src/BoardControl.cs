namespace PegGame
{
    /// <summary>
    /// The layout choices that Main offers, and the grids that set up a Board for each of them.
    /// </summary>
    public static class BoardControl
    {
        // Printed by BoardSelect. The numbers follow the order of the Layouts enum.
        public const string prompt = "Choose a board layout by number, or type its name:\n1. Cross\n2. Circle\n3. Triangle\n4. Simplet (Simple T)";

        // BoardSelect subtracts one from the typed number before its range check, so these are the 0-based Layouts values
        public const int min = (int)Layouts.Cross;
        public const int max = (int)Layouts.Simplet;

        // Write the starting grid for the board's layout into its array
        public static void createBoard(Board b)
        {
            string[] rows;      // '@' is a peg, '-' the one empty hole, ' ' is off the board

            switch (b.Type)
            {
                case Layouts.Cross:         // The 33-hole cross, centre hole empty
                    rows = new string[] { "  @@@  ", "  @@@  ", "@@@@@@@", "@@@-@@@", "@@@@@@@", "  @@@  ", "  @@@  " };
                    break;

                case Layouts.Circle:        // Rows of 3, 5, 7, 7, 7, 5, 3 holes; the hole below the top row's centre is empty
                    rows = new string[] { "  @@@  ", " @@-@@ ", "@@@@@@@", "@@@@@@@", "@@@@@@@", " @@@@@ ", "  @@@  " };
                    break;

                case Layouts.Triangle:      // Rows of 1, 3, 5, 7, 9 holes, the top hole empty
                    rows = new string[] { "    -    ", "   @@@   ", "  @@@@@  ", " @@@@@@@ ", "@@@@@@@@@" };
                    break;

                case Layouts.Simplet:       // Simple T: a two-row bar over a short stem, the bar's centre empty
                default:
                    rows = new string[] { "@@@@@", "@@-@@", "  @  ", "  @  " };
                    break;
            }

            b.boardArray = new char[rows.Length, rows[0].Length];

            for (int i = 0; i < rows.Length; i++)
            {
                for (int j = 0; j < rows[0].Length; j++)
                {
                    b.boardArray[i, j] = rows[i][j];
                }
            }
        }
    }
}
