namespace Hashing
{
    internal sealed class Hasher : ISequence<int>, Cursor<int>
    {
        private const int Rounds = 4;
        private int state;
        private int current;
        public int Input;

        public Hasher(int state)
        {
            this.state = state;
        }

        Cursor<int> ISequence<int>.GetCursor()
        {
            if (this.state == -2)
            {
                this.state = 0;
                return this;
            }
            Hasher cursor = new Hasher(0);
            cursor.Input = this.Input;
            return cursor;
        }

        public bool IsReady()
        {
            if (this.state < 0 || this.state >= Rounds)
            {
                this.state = -1;
                return false;
            }
            this.Input = this.Input * 1540483477 ^ (int)((uint)this.Input >> 15);
            this.current = this.Input;
            this.state++;
            return true;
        }

        public int Current()
        {
            return this.current;
        }

        public void Close()
        {
            this.state = -1;
        }
    }
}
