/*
 * xUnit tests that run the game's console code with scripted input. Play swaps Console.In and
 * Console.Out for a string reader and writer, runs an action, puts the real console back and
 * returns the captured text. NewBoard builds a board the way the game does: it constructs it from
 * a layout number and then fills its grid with createBoard. Moves are passed as {row, col,
 * direction} with 0-based cells, and the assertions fix direction 0 as up, 1 as right, 2 as down
 * and 3 as left. The last full game is played through the program's entry point.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]     // The tests share one console

namespace PegGame.Tests
{
    public class GameTests
    {
        // Run the action with the given lines typed in, and return what it printed
        private static string Play(string input, Action action)
        {
            // The originals are kept so the finally block can restore them even when the action
            // throws; otherwise later tests would read from a used-up reader and print into a
            // stale writer.
            TextReader typed = Console.In;
            TextWriter printed = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetIn(typed);
                Console.SetOut(printed);
            }
            // This is read after the restore, and the writer still holds everything that was
            // printed.
            return output.ToString();
        }

        private static Board NewBoard(Layouts layout)
        {
            Board b = new Board((int)layout);
            BoardControl.createBoard(b);
            return b;
        }

        [Fact]
        public void BoardSelectTakesANumberOrANameAndAsksAgainOnABadEntry()
        {
            int[] choices = new int[3];
            // "4" gives Simplet after BoardSelect subtracts one, and "simple t" matches by name.
            // Then 0 and 5 fall outside min..max and "square" names no layout, so the third call
            // only returns on "circle".
            string output = Play("4\nsimple t\n0\n5\nsquare\ncircle\n", () =>
            {
                for (int i = 0; i < choices.Length; i++)
                {
                    choices[i] = PlayerControls.BoardSelect(BoardControl.prompt, BoardControl.min, BoardControl.max);
                }
            });

            Assert.Equal(new int[] { (int)Layouts.Simplet, (int)Layouts.Simplet, (int)Layouts.Circle }, choices);
            // Splitting on the message yields one more piece than there are matches.
            Assert.Equal(3, output.Split("Not a valid input").Length - 1);     // 0, 5 and square
            foreach (Layouts layout in Enum.GetValues<Layouts>())
            {
                Assert.Contains($"{(int)layout + 1}. {layout}", output);        // The prompt numbers the layouts as BoardSelect reads them
            }
        }

        [Theory]
        [InlineData(Layouts.Cross, 7, 7, 32, 3, 3)]
        [InlineData(Layouts.Circle, 7, 7, 36, 1, 3)]
        [InlineData(Layouts.Triangle, 5, 9, 24, 0, 4)]
        [InlineData(Layouts.Simplet, 4, 5, 11, 1, 2)]
        public void CreateBoardSetsUpEachLayoutWithOneEmptyHole(Layouts layout, int rows, int cols, int pegs, int emptyRow, int emptyCol)
        {
            Board b = NewBoard(layout);
            char[] cells = b.boardArray.Cast<char>().ToArray();
            // Cast enumerates the 2D array row by row, so a flat index k maps to row k / cols and
            // column k % cols. For the triangle, k = 13 gives row 1, column 4.
            var pegList = Enumerable.Range(0, cells.Length).Where(k => cells[k] == '@').Select(k => new int[] { k / cols, k % cols }).ToList();

            Assert.Equal(rows, b.boardArray.GetLength(0));
            Assert.Equal(cols, b.boardArray.GetLength(1));
            Assert.Equal(pegs, pegList.Count);
            Assert.Equal('-', b.boardArray[emptyRow, emptyCol]);
            // For the cross, 49 cells minus 32 pegs minus the empty hole leaves 16 blanks.
            Assert.Equal(rows * cols - pegs - 1, cells.Count(c => c == ' '));  // Every other cell is off the board
            // Each starting layout must offer at least one jump, or a new game would end at once.
            Assert.True(b.CountMovesAvailable(pegList, b) > 0);
        }

        [Fact]
        public void IsValidMoveTakesOnlyLegalJumpsAndPerformMoveMakesThem()
        {
            Board b = NewBoard(Layouts.Cross);

            Assert.False(PlayerControls.IsValidMove(new int[] { 3, 3, 0 }, b));    // No peg in the centre
            Assert.False(PlayerControls.IsValidMove(new int[] { 3, 0, 1 }, b));    // Landing hole taken
            Assert.False(PlayerControls.IsValidMove(new int[] { 0, 2, 3 }, b));    // Over a cell off the board
            // From row 0, going up would land at row -2, outside the array.
            Assert.False(PlayerControls.IsValidMove(new int[] { 0, 3, 0 }, b));    // Off each edge of the grid
            Assert.False(PlayerControls.IsValidMove(new int[] { 3, 6, 1 }, b));
            Assert.False(PlayerControls.IsValidMove(new int[] { 6, 3, 2 }, b));
            Assert.False(PlayerControls.IsValidMove(new int[] { 3, 0, 3 }, b));
            Assert.True(PlayerControls.IsValidMove(new int[] { 1, 3, 2 }, b));

            PlayerControls.performMove(new int[] { 1, 3, 2 }, b);

            // The starting hole and the jumped hole are emptied, and the landing hole gets the
            // peg.
            Assert.Equal(new char[] { '-', '-', '@' }, new char[] { b.boardArray[1, 3], b.boardArray[2, 3], b.boardArray[3, 3] });
            Assert.False(PlayerControls.IsValidMove(new int[] { 3, 3, 0 }, b));    // No peg left to jump
        }

        [Fact]
        public void DisplayBoardEndsTheGameOnAWinOrALoss()
        {
            // Each board is a single row "@@-". Won jumps to "--@" and keeps one peg, lost is set
            // by hand to "@-@" with no jump, and going keeps its one jump.
            Board won = new Board(0) { boardArray = new char[,] { { '@', '@', '-' } } };
            Board lost = new Board(0) { boardArray = won.boardArray.Clone() as char[,] };
            Board going = new Board(0) { boardArray = won.boardArray.Clone() as char[,] };

            string output = Play("", () =>
            {
                foreach (Board b in new Board[] { won, lost, going })
                {
                    b.DisplayBoard();                       // The first display only draws the board
                }
                PlayerControls.performMove(new int[] { 0, 0, 1 }, won);
                lost.boardArray[0, 1] = '-';
                lost.boardArray[0, 2] = '@';
                foreach (Board b in new Board[] { won, lost, going })
                {
                    b.DisplayBoard();
                }
            });

            Assert.True(won.GameOver);
            Assert.True(lost.GameOver);
            Assert.False(going.GameOver);
            Assert.Contains("Congratulations! You won!", output);
            Assert.Contains("No valid moves remain. You lose with 2 pegs left on the board.", output);
            Assert.Contains("There are 2 pegs on the board, with 1 possible moves.", output);
        }

        [Fact]
        public void AGameOfSimpletIsWonThroughMain()
        {
            // Rows and columns are typed 1-based. The first move goes from (1,1) down over a peg,
            // and the turn is refused.
            string[] moves =
            {
                "1", "1", "down",       // Not a valid move: it lands off the board
                "4", "3", "up", "1", "3", "down", "1", "1", "right", "1", "4", "left", "2", "1", "right",
                "3", "3", "up", "1", "2", "right", "1", "5", "left", "2", "5", "left", "1", "3", "down"
            };
            string input = "simple t\n" + string.Join("\n", moves) + "\n";

            // Main is called through reflection with an empty argument array, so it reads the
            // layout name and then each row, column and direction from the scripted input.
            string output = Play(input, () => typeof(Board).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));

            Assert.Contains("Sorry, that's not a valid move.", output);
            Assert.EndsWith("Congratulations! You won!" + Environment.NewLine + "This is the end of the progam." + Environment.NewLine, output);
        }

        [Fact]
        public void GetMoveTakesTheDirectionUp()
        {
            // Row 4, column 6 and "up" are typed, and the test checks only that no answer draws an
            // "out of range" message.
            string output = Play("4\n6\nup\n", () => new PlayerMove().getMove(NewBoard(Layouts.Cross)));

            Assert.DoesNotContain("out of range", output);
        }
    }
}
