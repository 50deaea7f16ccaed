using System;
using System.Linq;

namespace PegGame
{
    public static class PlayerControls
    {
        // Method to allow player selection of board. Parameters are the prompt, minimum value, and maximum
        public static int BoardSelect(string prompt, int min, int max)
        {
            while (true)                                    // Run until valid entry is entered
            {
                Console.WriteLine(prompt);

                string playerInput = Console.ReadLine();

                int choice;

                if (int.TryParse(playerInput, out choice))  // Was the input an integer?
                {
                    // The decrement happens before the range check, so min and max must be given
                    // as 0-based values.
                    choice -= 1;                            // Decrement to better use in the array later

                    if (choice >= min && choice <= max)
                    {
                        return choice;                      // Return the number if it is in the acceptable range
                    }

                }
                // The empty-string check must come first, because playerInput[0] would throw on an
                // empty line.
                if (!int.TryParse(playerInput, out choice) && playerInput != "") // If the input wasn't an integer, is it a valid Layout entry?
                {
                    var firstChar = char.ToUpper(playerInput[0]);    // Capitalize the first character
                    var restOfString = playerInput.Substring(1).ToLower();  // make the rest of the string lowercase
                    string fixedString = firstChar.ToString() + restOfString;   // Put the string back together
                    // Only this one spelling, with a single space, is folded into the enum name.
                    if (fixedString == "Simple t")          // Fix simplet back to one word
                    {
                        fixedString = "Simplet";
                    }
                    if (Enum.TryParse(fixedString, out Layouts layout))             // Is the resulting string a valid Layout?
                    {
                        return (int)layout;                                         // If it is, return the integer representation of the Layout
                    }
                }

                Console.WriteLine("Not a valid input, please try again: ");
            }
        }

        // A Method for gathering player input that will accept numbers or the words while preventing crashes.
        public static int RealValidInt(string prompt, int min, int max)
        {
            while (true)
            {
                Console.Write(prompt);
                string input = Console.ReadLine();

                // Empty input is turned away here so that input[0] below cannot throw.
                if (input == "")
                {
                    Console.WriteLine("Sorry, that input isn't valid.");        // Empty input warning
                    continue;
                }

                if (!int.TryParse(input, out int response))
                {
                    // -10 sits below every min used in this file. An unparsable word therefore
                    // always fails the range check and asks again.
                    response = -10;     // Setting an invalid integer to allow for parsing a string next

                    var firstChar = char.ToUpper(input[0]);    // Capitalize the first letter of the string
                    var restOfString = input.Substring(1).ToLower();    // Make the rest of the string lowercase
                    string fixedString = firstChar.ToString() + restOfString;   // Put the string back together

                    // The first letter is capitalised and the rest lowercased because the enum
                    // names are in that form: "DOWN" becomes "Down".
                    if (Enum.TryParse(fixedString, out Direction direction))    // TryParse the Direction type to find a matching value
                    {
                        response = (int)direction;           // Convert the found value to an integer
                    }
                    else
                    {
                        Console.WriteLine("Sorry, that input isn't valid.");    // Bad input warning
                    }

                }

                if (response > max || response < min)
                {
                    Console.WriteLine("Sorry, that's out of range.");   // Provide warning if number is not in a valid range
                    Console.WriteLine(Environment.NewLine);
                }
                else
                {
                    return response;                                    // Return the number if it is between the minimum and maximum

                }
            }
        }

        // A version of RealValidInt that accounts for the board size to ensure only valid selections for rows are possible
        public static int RealValidIntRow(string prompt, Board board)
        {
            int min = 1;                                // Rows are numbered from 1
            int max = board.boardArray.GetLength(0);    // up to the number of rows on the board

            while (true)
            {
                Console.Write(prompt);
                string input = Console.ReadLine();

                if (input == "")
                {
                    Console.WriteLine("Sorry, that's not a valid input.");      // Empty input warning
                    continue;
                }

                if (!int.TryParse(input, out int response))
                {
                    response = -10;     // Setting an invalid integer to allow for parsing a string next

                    var firstChar = char.ToUpper(input[0]);    // Capitalize the first letter of the string
                    var restOfString = input.Substring(1).ToLower();    // Make the rest of the string lowercase
                    string fixedString = firstChar.ToString() + restOfString;   // Put the string back together

                    if (Enum.TryParse(fixedString, out Direction direction))    // TryParse the Direction type to find a matching value
                    {
                        response = (int)direction;           // Convert the found value to an integer
                    }
                    else
                    {
                        Console.WriteLine("Sorry, that's not a valid input.");    // Bad input warning
                    }

                }

                if (response > max || response < min)
                {
                    Console.WriteLine("Sorry, that's out of range.");   // Provide warning if number is not in a valid range
                    Console.WriteLine(Environment.NewLine);
                }
                else
                {
                    return response;                                    // Return the number if it is between the minimum and maximum
                }
            }
        }

        // A version of RealValidInt for inputting valid column numbers
        public static int RealValidIntColumn(string prompt, Board board)
        {
            int min = 1;                                // Columns are numbered from 1
            int max = board.boardArray.GetLength(1);    // up to the number of columns on the board

            while (true)
            {
                Console.Write(prompt);
                string input = Console.ReadLine();

                if (input == "")
                {
                    Console.WriteLine("Sorry, that's not a valid input.");      // Empty input warning
                    continue;
                }

                if (!int.TryParse(input, out int response))
                {
                    response = -10;     // Setting an invalid integer to allow for parsing a string next


                    var firstChar = char.ToUpper(input[0]);    // Capitalize the first letter of the string
                    var restOfString = input.Substring(1).ToLower();    // Make the rest of the string lowercase
                    string fixedString = firstChar.ToString() + restOfString;   // Put the string back together

                    if (Enum.TryParse(fixedString, out Direction direction))    // TryParse the Direction type to find a matching value
                    {
                        response = (int)direction;           // Convert the found value to an integer
                    }
                    else
                    {
                        Console.WriteLine("Sorry, that's not a valid input.");    // Bad input warning
                    }

                }

                if (response > max || response < min)
                {
                    Console.WriteLine("Sorry, that's out of range.");   // Provide warning if number is not in a valid range
                    Console.WriteLine(Environment.NewLine);
                }
                else
                {
                    return response;                                    // Return the number if it is between the minimum and maximum
                }
            }
        }
        
        // Use the RealValidInt methods to select a piece that has a valid move available
        public static int[] getValidMove(Board board)
        {
            Console.WriteLine(Environment.NewLine);
            int row = RealValidIntRow("Choose which row you want to move from: ", board);

            int col = RealValidIntColumn("Choose which column you want to move from: ", board);

            // The range is 0 to 3, which matches the direction words. A typed number is read as a
            // direction code, so 1 means Right.
            int dir = RealValidInt("Choose a direction to move in (Up, Down, Left, or Right): ", (int)Direction.Up, (int)Direction.Left);

            // Entering row 3 and column 5 gives indexes {2, 4}.
            int[] move = new int[3] { row - 1, col - 1, dir }; // Decrease by 1 to properly index user's input

            return move;
        }

        // Check if a given input is a valid move piece based on the location together with the direction of the move
        public static bool IsValidMove(int[] move, Board board)
        {
            int y = move[0];    // Row
            int x = move[1];    // Column
            int z = move[2];    // Direction choice made when input

            char location = board.boardArray[y, x];     // The location of the peg is it's coordinates; [y,x]
            if (location == '@')                        // Make sure a peg is actually present
            {
                switch ((Direction)z)                   // Go through cases for moving in each direction
                {
                    // Case for an up move
                    case Direction.Up:
                        // y > 1 makes sure y - 2 is at least 0, so a peg in rows 0 or 1 cannot
                        // jump up.
                        if (y > 1)                      // Prevent attempted moves off the board
                        {
                            // The jumped spot must hold a peg and the landing spot must be empty
                            if (board.boardArray[y - 1, x] == '@' && board.boardArray[y - 2, x] == '-')
                            {
                                return true;
                            }
                            else
                            { return false; }
                        }
                        else { return false; }

                    // Case for a right move
                    case Direction.Right:
                        // On a 7-wide board, x must be 4 or less, so x + 2 stays at most 6.
                        if (x < board.boardArray.GetLength(1) - 2)      // Prevent moving off the board
                        {
                            // The jumped spot must hold a peg and the landing spot must be empty
                            if (board.boardArray[y, x + 1] == '@' && board.boardArray[y, x + 2] == '-')
                            {
                                return true;
                            }
                            else
                            { return false; }
                        }
                        else { return false; }

                    // Case for a down move
                    case Direction.Down:
                        // On 7 rows, y must be 4 or less, so y + 2 stays at most 6.
                        if (y < board.boardArray.GetLength(0) - 2)      // Prevent moving off the board
                        {
                            // The jumped spot must hold a peg and the landing spot must be empty
                            if (board.boardArray[y + 1, x] == '@' && board.boardArray[y + 2, x] == '-')
                            {
                                return true;
                            }
                            else
                            { 
                            return false; }
                        }
                        else { return false; }

                    // Case for a left move
                    case Direction.Left:
                        // x > 1 makes sure x - 2 is at least 0.
                        if (x > 1)                      // Make sure moves off the board are not allowed
                        {
                            // The jumped spot must hold a peg and the landing spot must be empty
                            if (board.boardArray[y, x - 1] == '@' && board.boardArray[y, x - 2] == '-')
                            {
                                return true;
                            }
                            else { return false; }
                        }
                        else { return false; }

                    // Any direction code outside 0 to 3 is never a legal move.
                    default:
                        return false;
                }
            }
            return false;       // If there is no peg there, return false
        }

        /// <summary>
        /// Writes the move without checking it. The caller must pass only moves that IsValidMove
        /// accepted, or indexes can go out of range and pegs can be overwritten.
        /// </summary>
        public static void performMove(int[] move, Board board)         // A method to change the values of the array to perform the move
        {
            int y = move[0];
            int x = move[1];
            int z = move[2];

            // Clearing the starting square first is safe, because the jumped and landing squares
            // are always different cells from it.
            board.boardArray[y, x] = '-';       // Replace the peg making the move with a '-'

            switch ((Direction)z)
            {
                case Direction.Up:
                    board.boardArray[y - 1, x] = '-';       // The peg that is jumped is removed
                    board.boardArray[y - 2, x] = '@';       // The peg making the move is moving from [y,x] to [y-2,x]
                    break;

                case Direction.Right:
                    board.boardArray[y, x + 1] = '-';       // The peg that is jumped is removed
                    board.boardArray[y, x + 2] = '@';       // The peg making the move is moving from [y,x] to [y,x+2]
                    break;

                case Direction.Down:
                    board.boardArray[y + 1, x] = '-';       // The peg that is jumped is removed
                    board.boardArray[y + 2, x] = '@';       // The peg making the move is moving from [y,x] to [y+2,x]
                    break;

                case Direction.Left:
                    board.boardArray[y, x - 1] = '-';       // The peg that is jumped is removed
                    board.boardArray[y, x - 2] = '@';       // The peg making the move is moving from [y,x] to [y,x-2]
                    break;
            }

            return;
        }


    }
}
