/*
 * Holds the user's volume and a fade multiplier, and writes their product to the player as
 * (int)(multiplier × volume); volume 80 × 0.154 gives 12. Player volume-change and start events
 * copy the player's volume back in, but only while no fade is active.
 */
using System;
using System.Timers;
using System.Windows.Forms;

namespace IntroTunes
{
    class VolumeControler : IVolumeMultipleSetter
    {
        IPlayerControl TargetControler;
        IPlayerProcessControl TargetPCTRL;
        int _currentVolume;
        IntroControler introControler;

        public VolumeControler(IntroControler introControler,IPlayerControl controler, 
            IPlayerProcessControl pcontroler)
        {
            this.introControler = introControler;
            TargetControler = controler;
            TargetPCTRL = pcontroler;
            TargetControler.PlayerVolumeChanged += new EventHandler(TargetControler_PlayerVolumeChanged);
            TargetPCTRL.PlayerStarted += new EventHandler(TargetControler_PlayerStarted);
        }

        void TargetControler_PlayerStarted(object sender, EventArgs e)
        {
                SetVolumeOfForms();
        }

        void TargetControler_PlayerVolumeChanged(object sender, EventArgs e)
        {
            SetVolumeOfForms();
        }

        /// <summary>プレイヤーの音量変更イベントが発生したときに呼ばれ、フォームの音量を
        /// プレイヤーの音量に変更する</summary>
        private void SetVolumeOfForms()
        {
            // Only at multiplier 1 with no fade running does the player's volume match the user's
            // setting. During a fade it is the scaled value and is not stored.
            if (VolumeMultiple == 1)
            {
                if (FadingControlInstance == null || !FadingControlInstance.NowFading)
                {
                    // Cleared while listeners are notified, so a handler that assigns Volume
                    // updates the stored value without writing back to the player.
                    SetVolumeOfPlayer = false;
                    // Becomes 0 when the player is not in the MayBeChanged state or reports no
                    // volume.
                    _currentVolume = (introControler.CurrentPlayerState == PlayerStatus.MayBeChanged) ? TargetControler.PlayerVolume ?? 0 : 0;
                    if (PlayerVolumeChanged != null)
                        PlayerVolumeChanged(this, EventArgs.Empty);
                    SetVolumeOfPlayer = true;
                }
            }
        }


        /// <summary>登録された音量</summary>
        public int Volume
        {
            get { return _currentVolume; }
            set
            {
                _currentVolume = value;
                if ((introControler.CurrentPlayerState == PlayerStatus.MayBeChanged) && SetVolumeOfPlayer)
                    TargetControler.PlayerVolume = (int)(VolumeMultiple * _currentVolume);
            }
        }

        /// <summary>VolumeMultipleの変更があることが明確にわかる名称</summary>
        public double FadingVolumeMultiple
        {
            get { return VolumeMultiple; }
            set
            {
                VolumeMultiple = value;
                // Unlike Volume, this write ignores SetVolumeOfPlayer, so fades reach the player
                // even during a notification.
                if (introControler.CurrentPlayerState == PlayerStatus.MayBeChanged)
                    TargetControler.PlayerVolume = (int)(VolumeMultiple * _currentVolume);
            }
        }

        public event EventHandler PlayerVolumeChanged;

        public FadingControl FadingControlInstance { get; set; }
        bool SetVolumeOfPlayer = true;
        double VolumeMultiple = 1;
    }
}
