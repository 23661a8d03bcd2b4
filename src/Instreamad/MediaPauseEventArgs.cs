/*
 * Carries the single int from a media-pause callback to handlers through FirstValue.
 */
using System;

namespace Galvorio.Torrelio.Ads.Instreamad
{
    public class MediaPauseEventArgs : EventArgs
    {
        public MediaPauseEventArgs(int p0)
        {
            this.p0 = p0;
        }

        int p0;
        public int FirstValue
        {
            get { return p0; }
        }
    }
}
