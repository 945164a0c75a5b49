/*
 * Plays the application's sound cues. Initialize builds one SoundPlayer per SoundType from
 * embedded resources, Play looks up and starts the player for a type, and Dispose releases the
 * players. Initialize must run before Play or Dispose, because both read the dictionary it
 * creates.
 */
using ProjectSally.Properties;
using System.Collections.Generic;
using System.Media;

namespace ProjectSally
{
    public static class SoundManager
    {
        /// <summary>
        /// Keyed by SoundType; Play ignores any type without an entry.
        /// </summary>
        private static Dictionary<SoundType, SoundPlayer> _players;

        public static void Initialize()
        {
            // Each call builds a new dictionary of players. SoundType.Over uses the Snd_OutOfLine
            // resource.
            _players = new Dictionary<SoundType, SoundPlayer>()
            {
                { SoundType.MeasData, new SoundPlayer(Resources.Snd_MeasData) },
                { SoundType.RecData, new SoundPlayer(Resources.Snd_RecData) },
                { SoundType.TargetLock, new SoundPlayer(Resources.Snd_TargetLock) },
                { SoundType.TargetLost, new SoundPlayer(Resources.Snd_TargetLost) },
                { SoundType.Rotate, new SoundPlayer(Resources.Snd_Rotate) },
                { SoundType.TiltOver, new SoundPlayer(Resources.Snd_TiltOver) },
                { SoundType.Connection, new SoundPlayer(Resources.Snd_Connection) },
                { SoundType.Beep, new SoundPlayer(Resources.Snd_Beep) },
                { SoundType.Confirm, new SoundPlayer(Resources.Snd_Confirm) },
                { SoundType.Information, new SoundPlayer(Resources.Snd_Information) },
                { SoundType.Warning, new SoundPlayer(Resources.Snd_Warning) },
                { SoundType.Error, new SoundPlayer(Resources.Snd_Error) },
                { SoundType.Chime, new SoundPlayer(Resources.Snd_Chime) },
                { SoundType.LinkDown, new SoundPlayer(Resources.Snd_LinkDown) },
                { SoundType.Over, new SoundPlayer(Resources.Snd_OutOfLine) },
                { SoundType.Tsuikai1, new SoundPlayer( Resources.Snd_Tsuikai1) },
                { SoundType.Tsuikai2, new SoundPlayer( Resources.Snd_Tsuikai2) },
                { SoundType.Tsuikai3, new SoundPlayer(Resources.Snd_Tsuikai3) },
                { SoundType.Tsuikai1Sai, new SoundPlayer( Resources.Snd_Tsuikai1Sai) },
                { SoundType.Tsuikai2Sai, new SoundPlayer( Resources.Snd_Tsuikai2Sai) },
                { SoundType.Tsuikai3Sai, new SoundPlayer(Resources.Snd_Tsuikai3Sai) },
                { SoundType.TsuikaiSeido, new SoundPlayer(Resources.Snd_TsuikaiSeido) },
                { SoundType.TsuikaiData, new SoundPlayer(Resources.Snd_TsuikaiData) },
                { SoundType.TsuikaiSame, new SoundPlayer(Resources.Snd_TsuikaiSame) },
                { SoundType.KanRec, new SoundPlayer(Resources.Snd_KanRec) },
                { SoundType.KanEnd, new SoundPlayer(Resources.Snd_KanEnd) },
                { SoundType.VeryNear, new SoundPlayer(Resources.Snd_VeryNear) }
            };
        }

        public static void Dispose()
        {
            // Leaves the dictionary empty, so Play stays silent until Initialize runs again.
            foreach (var player in _players.Values)
            {
                player.Dispose();
            }
            _players.Clear();
        }

        public static void Play(SoundType soundType)
        {
            // No sound is played while App.Comm or App.IsZeroComm is true.
            if (App.Comm || App.IsZeroComm) { return; }

            if (_players.ContainsKey(soundType))
            {
                // SoundPlayer.Play returns without waiting for the sound to finish.
                _players[soundType].Play();
            }
        }
    }
}
