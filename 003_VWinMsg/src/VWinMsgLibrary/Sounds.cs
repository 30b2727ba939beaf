using System;
using System.IO;
using System.Media;

namespace Caldaria.Utilities.VWinMsgLibrary
{
    /// <summary>
    /// The numbered sounds shipped with the program, as Sounds\N.wav beside it.
    /// </summary>
    public static class Sounds
    {
        /// <summary>
        /// Starts playing sound number N, over and over when loop is true, and returns its player;
        /// null for 0 (no sound).
        /// </summary>
        public static SoundPlayer Play(int number, bool loop)
        {
            if (number == 0)
            {
                return null;
            }
            SoundPlayer player = new SoundPlayer(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sounds"), number + ".wav"));
            if (loop)
            {
                player.PlayLooping();
            }
            else
            {
                player.Play();
            }
            return player;
        }

        /// <summary>
        /// Called once the message the sound goes with has been seen: ends the sound and releases the player.
        /// </summary>
        public static void Wait(SoundPlayer player)
        {
            player.Stop();
            player.Dispose();
        }
    }
}
