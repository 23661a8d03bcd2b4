/*
 * Carries the two ints from a media-progress callback to handlers, in call order, as FirstValue
 * and SecondValue. They are read-only after construction.
 */
using System;

namespace Galvorio.Torrelio.Ads.Instreamad
{
    public class MediaProgressEventArgs : EventArgs
    {
        public MediaProgressEventArgs(int p0, int p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }

        int p0, p1;
        public int FirstValue
        {
            get { return p0; }
        }
        public int SecondValue
        {
            get { return p1; }
        }
    }
}
