namespace FitchnealClient
{
    /// <summary>
    /// A move in 0-based coordinates, with no record of the side or the piece. ToString produces
    /// the 1-based wire format.
    /// </summary>
    class Move
    {
        private int x1;
        private int y1;
        private int x2;
        private int y2;

	    // move = (0-indexed) that has no concept of who moved, which piece
	    // it is possible that the starting tile and ending tile are the same
        public Move(int x1, int y1, int x2, int y2)
	    {
            this.x1 = x1;
            this.x2 = x2;
            this.y1 = y1;
            this.y2 = y2;
	    }

        // externally 0-indexed...
        public int Y2
        {
            get { return y2; }
            set { y2 = value; }
        }

        public int X2
        {
            get { return x2; }
            set { x2 = value; }
        }

        public int Y1
        {
            get { return y1; }
            set { y1 = value; }
        }

        public int X1
        {
            get { return x1; }
            set { x1 = value; }
        }

        public override string ToString()
        {
            // For example, (4,0,4,2) becomes "5 1 5 3".
            return x1+1 + " " + (y1+1) + " " + (x2+1) + " " + (y2+1);
        }
    }
}
