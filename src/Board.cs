namespace FitchnealClient
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A 9x9 grid of piece codes indexed [x, y], both 0-based. Callers convert from the 1-based
    /// wire coordinates before calling in.
    /// </summary>
    class Board
    {
        /// <summary>
        /// EMPTY must stay 0, because a new int array starts all zero and so starts as an empty
        /// board.
        /// </summary>
        public const int EMPTY = 0;
        public const int DEFENDER = 1;
        public const int ATTACKER = 2;
        public const int KING = 3;
        public const int SIZE = 9;
        private int[,] board = new int[SIZE, SIZE];

        public Board()
        {
        }

        // copy constructor
        public Board(Board inBoard)
        {
            for (int i = 0; i < SIZE; i++)
            {
                for (int j = 0; j < SIZE; j++)
                {
                    board[i, j] = inBoard.board[i, j];
                }
            }
        }

        public void initialize()
        {
            for (int i = 0; i < SIZE; i++)
            {
                for (int j = 0; j < SIZE; j++)
                {
                    // Clear first so a board that already holds a game starts fresh.
                    board[i, j] = EMPTY;
                }
            }

            // the starting board configuration
            // the corner attackers
            board[0, 0] = ATTACKER;
            // The start has 20 attackers (4 corners, 4 inner, 12 on the sides) and 8 defenders.
            // The two crossing defender lines share the centre, which then becomes the king.
            board[8, 0] = ATTACKER;
            board[8, 8] = ATTACKER;
            board[0, 8] = ATTACKER;

            // the attackers around the defender
            board[4, 1] = ATTACKER;
            board[1, 4] = ATTACKER;
            board[7, 4] = ATTACKER;
            board[4, 7] = ATTACKER;

            for (int i = 3; i <= 5; i++) // middle attackers on board sides
            {
                board[0, i] = ATTACKER;
                board[SIZE - 1, i] = ATTACKER;
                board[i, 0] = ATTACKER;
                board[i, SIZE - 1] = ATTACKER;
            }

            for (int i = 2; i <= 6; i++) // defenders in the middle
            {
                board[i, 4] = DEFENDER;
            }

            for (int i = 2; i <= 6; i++)
            {
                board[4, i] = DEFENDER;
            }

            board[4, 4] = KING;    // king in the middle
        }

        //returns the numeric representation
        //of the piece at board[x][y]
        public int getPiece(int x, int y)
        {
            return board[x, y];
        }

        //checks to see if a move from x1,y1 to x2, y2
        //is a valid move given # whoseturn

        //how do we use column x and row y of the game
        //board given that they are 1-indexed there...
        //do we just compute the 0 indexed value
        //ourselves? - yes
        public bool validMove(int x1, int y1, int x2, int y2, int whoseturn)
        {
            // out of bounds
            if (x1 < 0 || x1 >= SIZE || x2 < 0 || x2 >= SIZE || y1 < 0 ||
                    y1 >= SIZE || y2 < 0 || y2 >= SIZE)
            {
                return false;
            }

            // check for the piece on where its being moved from 
            if (whoseturn == ATTACKER)
            {
                // The attacker may move only its own pieces. The defender side may move either a
                // defender or the king.
                if (board[x1, y1] != whoseturn)
                {
                    return false;
                }
            }
            else
            {
                if (board[x1, y1] != KING && board[x1, y1] != DEFENDER)
                {
                    return false;
                }
            }

            // the destination has to be empty
            if (board[x2, y2] != EMPTY)
            {
                return false;
            }

            // no way any ones going in the middle other than the king
            if (x2 == 4 && y2 == 4 && board[x1, y1] != KING)
            {
                // The centre square is reserved for the king. A king that has left it may move
                // back in.
                return false;
            }

            // Only straight moves are allowed. Every square from the one after the start up to and
            // including the destination must be empty, so pieces never jump.
            if (x1 == x2)
            { // going up and down the board
                if (y1 == y2)
                {
                    return false;
                }
                else if (y1 < y2)
                {
                    for (int i = y1 + 1; i <= y2; i++)
                    {
                        if (board[x1, i] != EMPTY)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    for (int i = y1 - 1; i >= y2; i--)
                    {
                        if (board[x1, i] != EMPTY)
                        {
                            return false;
                        }
                    }
                }
            }
            else if (y1 == y2)
            { // going across the board
                if (x1 == x2)
                {
                    return false;
                }
                else if (x1 < x2)
                {
                    for (int i = x1 + 1; i <= x2; i++)
                    {
                        if (board[i, y1] != EMPTY)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    for (int i = x1 - 1; i >= x2; i--)
                    {
                        if (board[i, y1] != EMPTY)
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                // Diagonal moves are rejected.
                return false;
            }

            return true;
        }

        // next comes makeMove

        // x2,y2 is the ending position of the
        // moving piece

        // no error checking about whether
        // the move is valid, this is assumed
        // to have already been performed
        public int makeMove(int x1, int y1, int x2, int y2, int whoseturn)
        {
            // Does not validate the move. Returns -1 if the moved piece won the game, otherwise
            // the number of captures (0 to 4). The win check runs after captures, on the updated
            // board.
            int numCaptures = 0;

            // move piece on board
            board[x2, y2] = board[x1, y1];
            // The piece is placed before the capture checks, so the neighbour tests see it at its
            // new square.
            board[x1, y1] = EMPTY;

            // Custodial capture: an enemy between the moved piece and a friendly piece two squares
            // away is removed. The guards x2 >= 2 and x2 < 7 keep the two-step index inside 0..8.
            // The attacker removes only DEFENDER cells, so the king is never taken here; losing
            // the king is handled by wonGame.
            if (whoseturn == ATTACKER)
            {
                // look for captures with the attacker

                if (x2 >= 2 && board[x2 - 1, y2] == DEFENDER && board[x2 - 2, y2] == ATTACKER)
                {
                    numCaptures += 1;
                    board[x2 - 1, y2] = EMPTY;
                }
                if (y2 >= 2 && board[x2, y2 - 1] == DEFENDER && board[x2, y2 - 2] == ATTACKER)
                {
                    numCaptures += 1;
                    board[x2, y2 - 1] = EMPTY;
                }
                if (x2 < 7 && board[x2 + 1, y2] == DEFENDER && board[x2 + 2, y2] == ATTACKER)
                {
                    numCaptures += 1;
                    board[x2 + 1, y2] = EMPTY;
                }
                if (y2 < 7 && board[x2, y2 + 1] == DEFENDER && board[x2, y2 + 2] == ATTACKER)
                {
                    numCaptures += 1;
                    board[x2, y2 + 1] = EMPTY;
                }
            }
            else
            { // our team is the defenders
                // look for captures with the defender
                // (a moving king does not capture)
                if (board[x2, y2] != KING)
                {
                    // The far piece must be a DEFENDER, so the king never serves as the anvil for
                    // a capture.
                    if (x2 >= 2 && board[x2 - 1, y2] == ATTACKER && board[x2 - 2, y2] == DEFENDER)
                    {
                        numCaptures += 1;
                        board[x2 - 1, y2] = EMPTY;
                    }
                    if (y2 >= 2 && board[x2, y2 - 1] == ATTACKER && board[x2, y2 - 2] == DEFENDER)
                    {
                        numCaptures += 1;
                        board[x2, y2 - 1] = EMPTY;
                    }
                    if (x2 < 7 && board[x2 + 1, y2] == ATTACKER && board[x2 + 2, y2] == DEFENDER)
                    {
                        numCaptures += 1;
                        board[x2 + 1, y2] = EMPTY;
                    }
                    if (y2 < 7 && board[x2, y2 + 1] == ATTACKER && board[x2, y2 + 2] == DEFENDER)
                    {
                        numCaptures += 1;
                        board[x2, y2 + 1] = EMPTY;
                    }
                }
            }
            // checks to see if what just moved won the game
            if (wonGame(x2, y2, whoseturn))
            {
                // if we won, then return the win code -1
                // - since we're 0 indexed the capture codes are greater
                // then or equal to 0 already.
                return -1;
            }
            // -1 if we won, the number of captures otherwise
            return numCaptures;
        }

        // this is called in makeMove (so for specific moves) and is used
        // to see if the move that was just made was a winning move for 
        // whomoved (defender or attacker), 0-indexed inputs
        private bool wonGame(int x, int y, int whomoved)
        {
            // if the defender moved, the game is won for the
            // defender when the king reaches the edge of the board
            if (whomoved == DEFENDER)
            {
                // The defender wins only when the piece just moved is the king and it stands on
                // any edge square.
                if (board[x, y] == KING)
                {
                    if (x == 0 || x == (SIZE - 1) || y == 0 || y == (SIZE - 1))
                    {
                        return true;
                    }
                }
            }
            else
            { // the attackers moved 
                // all we have to see is if the move that just happened was a
                // move INTO a tile adjacent to the king.

                if (x > 0 && board[x - 1, y] == KING)
                { // king is to the left of the move
                    // Only the first direction that finds the king is tested. This is enough
                    // because there is a single king.
                    return kingSurrounded(x - 1, y);
                }
                else if (y > 0 && board[x, y - 1] == KING)
                { // king is up from the move
                    return kingSurrounded(x, y - 1);
                }
                else if (x < (SIZE - 1) && board[x + 1, y] == KING)
                { // king is right from the move
                    return kingSurrounded(x + 1, y);
                }
                else if (y < (SIZE - 1) && board[x, y + 1] == KING)
                { // king is down from the move
                    return kingSurrounded(x, y + 1);
                }
            }
            return false;
        }

        // helper function for the above function, this checks to see if the
        // king is truely surrounded (x, y) input is 0-indexed
        private bool kingSurrounded(int x, int y)
        {
            int numSurround = 0;
            // Each side counts as hostile if it is the board edge, an attacker, or the centre
            // square. For example, the king at (5,4) has the centre (4,4) on its left. All four
            // sides must be hostile.
            if (x == 0 || board[x - 1, y] == ATTACKER || (x == 5 && y == 4))
            {
                // the middle space counts as a ATTACKER for capturing
                numSurround += 1;
            }
            if (y == 0 || board[x, y - 1] == ATTACKER || (x == 4 && y == 5))
            { // account for the middle
                numSurround += 1;
            }
            if (x == (SIZE - 1) || board[x + 1, y] == ATTACKER || (x == 3 && y == 4))
            { // middle tile
                numSurround += 1;
            }
            if (y == (SIZE - 1) || board[x, y + 1] == ATTACKER || (x == 4 && y == 3))
            {
                numSurround += 1;
            }
            // if we have 4 ATTACKER (Or middle) .. then the king is surrounded
            // by bad guys.
            if (numSurround == 4)
            {
                return true;
            }
            return false;
        }

        /*
         *  functions for the heuristic function
         */

        // heuristic used when the king is in play
        /* Summary of Parameters
         * 	Defending Team
         * 		- King winning moves in one move
         * 		- King winning moves in two move
         * 		- Number of King's moves that are legal
         * 		- Number of Attacker pieces captured
         * 	Losing Team
         * 		- Number of King's moves that are blocked (legal moves are denied)
         * 		- Number of King's surrounding pieces (all four)
         * 		- Number of Defender pieces captured
         */
        public int numKingMoves()
        {
            // Counts the empty squares the king can slide to along its row and column. It returns
            // 0 if no king is found.
            int numKingMoves = 0;
            int i = 0, j = 0;
            // find the king
            for (i = 0; i < SIZE; i++)
            {
                for (j = 0; j < SIZE; j++)
                {

                    if (board[i, j] == KING)
                    { // found the king
                        // go all the way left
                        for (int k = i - 1; k >= 0 && board[k, j] == EMPTY; k--)
                        {
                            numKingMoves++; // this move is valid
                        }
                        // go all the way right
                        for (int k = i + 1; k < SIZE && board[k, j] == EMPTY; k++)
                        {
                            numKingMoves++; // this move is valid
                        }
                        // go all the way up
                        for (int k = j - 1; k >= 0 && board[i, k] == EMPTY; k--)
                        {
                            numKingMoves++; // this move is valid
                        }
                        // go all the way down
                        for (int k = j + 1; k < SIZE && board[i, k] == EMPTY; k++)
                        {
                            numKingMoves++; // this move is valid
                        }
                        return numKingMoves;
                    }
                }
            }
            return numKingMoves;    //this should never be hit
        }

        // king "denied" moves
        public int numKingMovesDenied()
        {
            int numKingMoves = 0;
            int i = 0, j = 0;
            // find the king
            for (i = 0; i < SIZE; i++)
            {
                for (j = 0; j < SIZE; j++)
                {

                    if (board[i, j] == KING)
                    { // found the king
                        // go all the way left
                        for (int k = i - 1; k >= 0 && board[k, j] == EMPTY; k--)
                        {
                            numKingMoves++; // this move is valid
                        }
                        // go all the way right
                        for (int k = i + 1; k < SIZE && board[k, j] == EMPTY; k++)
                        {
                            numKingMoves++; // this move is valid
                        }
                        // go all the way up
                        for (int k = j - 1; k >= 0 && board[i, k] == EMPTY; k--)
                        {
                            numKingMoves++; // this move is valid
                        }
                        // go all the way down
                        for (int k = j + 1; k < SIZE && board[i, k] == EMPTY; k++)
                        {
                            numKingMoves++; // this move is valid
                        }
                        // 16 is the most squares a king can reach on a 9x9 board (8 along the row
                        // plus 8 along the column). For example, 5 reachable squares give 11
                        // denied.
                        return (SIZE - 1) * 2 - numKingMoves;
                    }
                }
            }
            return (SIZE - 1) * 2 - numKingMoves;    //this should never be hit
        }

        // counts the attackers next to the king, 0 to 4
        public int numKingSurrounded()
        {
            int i;
            int j;
            int numSurrounded = 0;
            for (i = 0; i < SIZE; i++)
            {
                for (j = 0; j < SIZE; j++)
                {
                    // find the king (optimize so that we dont check everything)
                    if (board[i, j] == KING)
                    {
                        // Unlike kingSurrounded, edges and the centre do not count here; only
                        // attacker pieces do.
                        if (i > 0 && board[i - 1, j] == ATTACKER)
                        { // piece to left
                            numSurrounded++;
                        }
                        if (i < SIZE - 1 && board[i + 1, j] == ATTACKER)
                        { // piece to right
                            numSurrounded++;
                        }
                        if (j > 0 && board[i, j - 1] == ATTACKER)
                        { // piece to up
                            numSurrounded++;
                        }
                        if (j < SIZE - 1 && board[i, j + 1] == ATTACKER)
                        { // piece down
                            numSurrounded++;
                        }
                    }
                }
            }
            return numSurrounded;
        }

        // look at the number of tiles the king wins it 1 move away
        public int numKingWinIn1()
        {
            int numKingWinIn1 = 0;
            int i, j;
            for (i = 0; i < SIZE; i++)
            {
                for (j = 0; j < SIZE; j++)
                {
                    // find the king
                    if (board[i, j] == KING)
                    {
                        // look left
                        int k;
                        // go all the way left
                        for (k = i - 1; k >= 0 && board[k, j] == EMPTY; k--)
                        {
                        }
                        // k ends at -1 only if every square to the edge is empty, meaning the king
                        // can reach that edge in one move.
                        if (k == -1)
                        { // got to end of board, win!
                            numKingWinIn1++;
                        }
                        // look right
                        for (k = i + 1; k < SIZE && board[k, j] == EMPTY; k++)
                        {
                        }
                        if (k == SIZE)
                        { // got to end of board, win!
                            numKingWinIn1++;
                        }
                        // look up
                        for (k = j - 1; k >= 0 && board[i, k] == EMPTY; k--)
                        {
                        }
                        if (k == -1)
                        {
                            numKingWinIn1++;
                        }
                        // look down
                        for (k = j + 1; k < SIZE && board[i, k] == EMPTY; k++)
                        {
                        }
                        if (k == SIZE)
                        {
                            numKingWinIn1++;
                        }
                        // The result is 0 to 4, one for each open line to an edge.
                        return numKingWinIn1;
                    }
                }
            }
            return numKingWinIn1;
        }

        // look at the number of moves the king has that lead to a 2 move win
        public int numKingWinIn2()
        {
            int numKingWinIn2 = 0;
            // the 2 move win is easy to compute if you think about it...
            // all we have to check is for each spot that the king can move
            // to, check those squares for potential 1 move win spots like we
            // did in the previous function, that will be the number of winning
            // squares for the 2 move win. we dont care about duplicates.
            int i, j;
            for (i = 0; i < SIZE; i++)
            {
                for (j = 0; j < SIZE; j++)
                {
                    // find the king
                    if (board[i, j] == KING)
                    {
                        // look left
                        int k;
                        // go all the way left
                        for (k = i - 1; k >= 0 && board[k, j] == EMPTY; k--)
                        {
                            // For each square the king could stop on, this adds the open lines to
                            // an edge perpendicular to the slide. The same edge square can be
                            // counted more than once.
                            numKingWinIn2 += numKingWinsUpDown(k, j); // look up/down
                        }
                        // look right
                        for (k = i + 1; k < SIZE && board[k, j] == EMPTY; k++)
                        {
                            numKingWinIn2 += numKingWinsUpDown(k, j); // look up/down
                        }
                        // look up
                        for (k = j - 1; k >= 0 && board[i, k] == EMPTY; k--)
                        {
                            numKingWinIn2 += numKingWinsLeftRight(i, k); // look left/right
                        }
                        // look down
                        for (k = j + 1; k < SIZE && board[i, k] == EMPTY; k++)
                        {
                            numKingWinIn2 += numKingWinsLeftRight(i, k); // look left/right
                        }

                        return numKingWinIn2;
                    }
                }
            }
            return numKingWinIn2;
        }

        // find the number of left/right wins given the kings x and y position.
        private int numKingWinsLeftRight(int kingx, int kingy)
        {
            int numLeftRightWins = 0;

            // look left

            // go all the way left
            int k;
            for (k = kingx - 1; k >= 0 && board[k, kingy] == EMPTY; k--)
            {
            }
            if (k == -1)
            { // got to end of board, win!
                numLeftRightWins++;
            }
            // look right
            for (k = kingx + 1; k < SIZE && board[k, kingy] == EMPTY; k++)
            {
            }
            if (k == SIZE)
            { // got to end of board, win!
                numLeftRightWins++;
            }
            return numLeftRightWins;
        }

        // same as left/right version but for up/down movements (make
        // sure king is position [x][y])
        private int numKingWinsUpDown(int kingx, int kingy)
        {
            int numUpDownWins = 0;
            // look up
            int k;
            for (k = kingy - 1; k >= 0 && board[kingx, k] == EMPTY; k--)
            {
            }
            if (k == -1)
            {
                numUpDownWins++;
            }
            // look down
            for (k = kingy + 1; k < SIZE && board[kingx, k] == EMPTY; k++)
            {
            }
            if (k == SIZE)
            {
                numUpDownWins++;
            }
            return numUpDownWins;
        }

        //  ATTACKER Heuristic Portion
        public int numAttackerPieces()
        { // number of ATTACKER pieces remaining on board
            int numAttackerPieces = 0;
            for (int i = 0; i < SIZE; i++)
            {
                for (int j = 0; j < SIZE; j++)
                {
                    if (board[i, j] == ATTACKER)
                    {
                        numAttackerPieces++;
                    }
                }
            }
            return numAttackerPieces;
        }

        public int numAttackerCaptured()
        {
            // 20 is the starting attacker count, so this equals the attackers removed so far.
            return 20 - numAttackerPieces();
        }

        //  DEFENDER Heuristic Portion
        public int numDefenderPieces()
        { // number of DEFENDER pieces remaining on board
            int numDefenderPieces = 0;
            for (int i = 0; i < SIZE; i++)
            {
                for (int j = 0; j < SIZE; j++)
                {
                    if (board[i, j] == DEFENDER)
                    {
                        numDefenderPieces++;
                    }
                }
            }
            return numDefenderPieces;
        }

        public int numDefenderCaptured()
        {
            // 8 is the starting defender count, excluding the king.
            return 8 - numDefenderPieces();
        }

        // build movement list for ATTACKER
        public List<Move> getAttackerMovelist()
        {

            // build a Arraylist to hold all possible moves
            List<Move> movelist = new List<Move>();

            // find all attacker pieces
            for (int i = 0; i < SIZE; i++)
            {
                for (int j = 0; j < SIZE; j++)
                {
                    // "Left" and "right" here walk the second index (j), and "up" and "down" walk
                    // the first index (i). Each scan stops at the first occupied square.
                    if (board[i, j] == ATTACKER)
                    {
                        // check left
                        for (int k = j - 1; k >= 0; k--)
                        {
                            if (board[i, k] != EMPTY)
                            {
                                break;
                            }
                            else
                            {
                                // Non-king pieces skip the centre, matching the rule in validMove.
                                if (i != 4 || k != 4)
                                {	// piece cant move to the middle
                                    movelist.Add(new Move(i, j, i, k));
                                }
                            }
                        }
                        // check up
                        for (int k = i - 1; k >= 0; k--)
                        {
                            if (board[k, j] != EMPTY)
                            {
                                break;
                            }
                            else
                            {
                                if (k != 4 || j != 4)
                                {	// piece cant move to the middle
                                    movelist.Add(new Move(i, j, k, j));
                                }
                            }
                        }
                        // check right
                        for (int k = j + 1; k < SIZE; k++)
                        {
                            if (board[i, k] != EMPTY)
                            {
                                break;
                            }
                            else
                            {
                                if (i != 4 || k != 4)
                                {	// piece cant move to the middle
                                    movelist.Add(new Move(i, j, i, k));
                                }
                            }
                        }
                        // check down
                        for (int k = i + 1; k < SIZE; k++)
                        {
                            if (board[k, j] != EMPTY)
                            {
                                break;
                            }
                            else
                            {
                                if (k != 4 || j != 4)
                                {	// piece cant move to the middle
                                    movelist.Add(new Move(i, j, k, j));
                                }
                            }
                        }
                    }
                }
            }
            return movelist;
        }

        // build a list of all defender pieces
        public List<Move> getDefenderMovelist()
        {
            // build a Arraylist to hold all possible moves
            List<Move> movelist = new List<Move>();

            // find all defender pieces
            for (int i = 0; i < SIZE; i++)
            {
                for (int j = 0; j < SIZE; j++)
                {
                    // Defender moves are listed first and the king's moves last.
                    if (board[i, j] == DEFENDER)
                    {
                        // check left
                        for (int k = j - 1; k >= 0; k--)
                        {
                            if (board[i, k] != EMPTY)
                            {
                                break;
                            }
                            else
                            {
                                if (i != 4 || k != 4)
                                {	// piece cant move to the middle
                                    movelist.Add(new Move(i, j, i, k));
                                }
                            }
                        }
                        // check up
                        for (int k = i - 1; k >= 0; k--)
                        {
                            if (board[k, j] != EMPTY)
                            {
                                break;
                            }
                            else
                            {
                                if (k != 4 || j != 4)
                                {	// piece cant move to the middle
                                    movelist.Add(new Move(i, j, k, j));
                                }
                            }
                        }
                        // check right
                        for (int k = j + 1; k < SIZE; k++)
                        {
                            if (board[i, k] != EMPTY)
                            {
                                break;
                            }
                            else
                            {
                                if (i != 4 || k != 4)
                                {	// piece cant move to the middle
                                    movelist.Add(new Move(i, j, i, k));
                                }
                            }
                        }
                        // check down
                        for (int k = i + 1; k < SIZE; k++)
                        {
                            if (board[k, j] != EMPTY)
                            {
                                break;
                            }
                            else
                            {
                                if (k != 4 || j != 4)
                                {	// piece cant move to the middle
                                    movelist.Add(new Move(i, j, k, j));
                                }
                            }
                        }
                    }
                }
            }
            // find king and do the same
            for (int i = 0; i < SIZE; i++)
            {
                for (int j = 0; j < SIZE; j++)
                {
                    // The king's scans have no centre exclusion, so the king may land on the
                    // centre.
                    if (board[i, j] == KING)
                    {
                        // check left
                        for (int k = j - 1; k >= 0; k--)
                        {
                            if (board[i, k] != EMPTY)
                            {
                                break;
                            }
                            movelist.Add(new Move(i, j, i, k));
                        }
                        // check up
                        for (int k = i - 1; k >= 0; k--)
                        {
                            if (board[k, j] != EMPTY)
                            {
                                break;
                            }
                            movelist.Add(new Move(i, j, k, j));
                        }
                        // check right
                        for (int k = j + 1; k < SIZE; k++)
                        {
                            if (board[i, k] != EMPTY)
                            {
                                break;
                            }
                            movelist.Add(new Move(i, j, i, k));
                        }
                        // check down
                        for (int k = i + 1; k < SIZE; k++)
                        {
                            if (board[k, j] != EMPTY)
                            {
                                break;
                            }
                            movelist.Add(new Move(i, j, k, j));
                        }
                    }
                }
            }
            return movelist;
        }



    }
}
