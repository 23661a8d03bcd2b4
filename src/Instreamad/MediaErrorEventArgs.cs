/*
 * Carries the three ints from a media-error callback to handlers, exposed in call order as
 * FirstValue, SecondValue and ThirdValue. They are set only in the constructor.
 */
using System;

namespace Galvorio.Torrelio.Ads.Instreamad
{
    public class MediaErrorEventArgs : EventArgs
    {
        public MediaErrorEventArgs(int p0, int p1, int p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }

        int p0, p1, p2;
        public int FirstValue
        {
            get { return p0; }
        }
        public int SecondValue
        {
            get { return p1; }
        }
        public int ThirdValue
        {
            get { return p2; }
        }
    }
}
