/*
 * Holds a radio's tone, volume, voice prompt, DTMF and LED settings as plain fields behind
 * matching properties, so a settings page and the code that reads or writes the radio can share
 * one object. The [Serializable] mark lets the whole object, every backing field included, go
 * through .NET serialization, for example to copy it or store it. The class has no methods; it
 * only keeps values, and it checks none of them against a range.
 */
using System;
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    [Serializable]
    public class TONEANDLED_Model : NotificationObject
    {
        /// <summary>
        /// Inclusive bounds of 1 to 15 for a key voice volume. No member of this class applies
        /// them, so a value set through a property is stored even when it lies outside, such as 0
        /// or 16.
        /// </summary>
        public const int KEYVOICEVOLUME_MAX = 15;
        public const int KEYVOICEVOLUME_MIN = 1;

        /// <summary>
        /// Fields with no initializer start at their type's default, which is 0 for the ints. A
        /// fresh model reports profile 0 and overall tone volume 0 until it is filled.
        /// </summary>
        private int _Radio_Profiles;
        private int _Radio_AllToneVolume;
        //语音播报
        private int _Radio_VoiceAnnouncements;
        /// <summary>
        /// Both voice prompt switches start enabled, so a new model has channel and low battery
        /// announcements on unless a caller turns them off.
        /// </summary>
        private bool _IsRadio_CH_VoiceEnable = true;
        private bool _IsRadio_LowBattery_VoiceEnable = true;

        //Tone
        private int _Radio_LowBatteryTone;
        /// <summary>
        /// Tones come in pairs of a tone choice and its own volume field. The two are stored
        /// separately, and nothing here ties one to the other.
        /// </summary>
        private int _Radio_LowBatteryToneVolume;
        private int _TalkPermit_Tone;
        private int _TalkPermit_ToneVolume;
        private int _TONE_CHHangOverTone;
        private int _CHHangOverToneVolume;

        private int _Radio_MSGTONES;
        private int _Radio_MSGTONEVolume;
        private int _Radio_SINGLECALLTONES;
        private int _Radio_SINGLECALLTONEVolume;
        private int _Radio_GROUPCALTONES;
        private int _Radio_GROUPCALTONEVolume;
        private int _Radio_KEYPADSETTONES;
        private int _Radio_KEYPADSETTONEVolume;
        private int _Radio_DigitalDTMFBeforeTXTone;
        private int _Radio_DigitalDTMFBeforeTXToneVolume;

        /// <summary>
        /// The three DTMF times are kept as bare integers with no unit attached in this class. The
        /// code string starts null rather than empty, so readers of DTMFCodeString must allow for
        /// null before it is set.
        /// </summary>
        private int _DTMFTxPreTime;
        private int _DTMFCodeDigitDurationTime;
        private int _DTMFCodeDigitIntervalTime;
        private string _DTMFCodeString;

        //LED
        private bool _Radio_AllLEDDisable = true;
        private bool _Radio_LowBatteryLED = true;
        private bool _Radio_SCANLED = true;
        private bool _Radio_RXLED = true;
        private bool _Radio_TXLED = true;
        private bool _Radio_CHHangLED = true;

        //写入电台的提示音与LED页
        private int _StartTone;
        private int _RecvBeepTone;
        private int _PCProRecvTone;
        private int _StartPowerupCheckDis;
        /// <summary>
        /// Unlike the LED flags above, these two start false.
        /// </summary>
        private bool _LeftLED;
        private bool _RightLED;
        private int _RespondLED;
        private int _ResponseType;

        /// <summary>
        /// Every property reads and writes its backing field directly. None raises PropertyChanged,
        /// although the class derives from NotificationObject, so a bound view is not told when
        /// code changes a value.
        /// </summary>
        public int Radio_Profiles { get => _Radio_Profiles; set => _Radio_Profiles = value; }
        public int Radio_AllToneVolume { get => _Radio_AllToneVolume; set => _Radio_AllToneVolume = value; }
        public int Radio_VoiceAnnouncements { get => _Radio_VoiceAnnouncements; set => _Radio_VoiceAnnouncements = value; }
        public bool IsRadio_CH_VoiceEnable { get => _IsRadio_CH_VoiceEnable; set => _IsRadio_CH_VoiceEnable = value; }
        public bool IsRadio_LowBattery_VoiceEnable { get => _IsRadio_LowBattery_VoiceEnable; set => _IsRadio_LowBattery_VoiceEnable = value; }
        public int Radio_LowBatteryTone { get => _Radio_LowBatteryTone; set => _Radio_LowBatteryTone = value; }
        public int Radio_LowBatteryToneVolume { get => _Radio_LowBatteryToneVolume; set => _Radio_LowBatteryToneVolume = value; }
        public int TalkPermit_Tone { get => _TalkPermit_Tone; set => _TalkPermit_Tone = value; }
        public int TalkPermit_ToneVolume { get => _TalkPermit_ToneVolume; set => _TalkPermit_ToneVolume = value; }
        public int TONE_CHHangOverTone { get => _TONE_CHHangOverTone; set => _TONE_CHHangOverTone = value; }
        public int CHHangOverToneVolume { get => _CHHangOverToneVolume; set => _CHHangOverToneVolume = value; }
        public int Radio_MSGTONES { get => _Radio_MSGTONES; set => _Radio_MSGTONES = value; }
        public int Radio_MSGTONEVolume { get => _Radio_MSGTONEVolume; set => _Radio_MSGTONEVolume = value; }
        public int Radio_SINGLECALLTONES { get => _Radio_SINGLECALLTONES; set => _Radio_SINGLECALLTONES = value; }
        public int Radio_SINGLECALLTONEVolume { get => _Radio_SINGLECALLTONEVolume; set => _Radio_SINGLECALLTONEVolume = value; }
        public int Radio_GROUPCALTONES { get => _Radio_GROUPCALTONES; set => _Radio_GROUPCALTONES = value; }
        public int Radio_GROUPCALTONEVolume { get => _Radio_GROUPCALTONEVolume; set => _Radio_GROUPCALTONEVolume = value; }
        public int Radio_KEYPADSETTONES { get => _Radio_KEYPADSETTONES; set => _Radio_KEYPADSETTONES = value; }
        public int Radio_KEYPADSETTONEVolume { get => _Radio_KEYPADSETTONEVolume; set => _Radio_KEYPADSETTONEVolume = value; }
        public int Radio_DigitalDTMFBeforeTXTone { get => _Radio_DigitalDTMFBeforeTXTone; set => _Radio_DigitalDTMFBeforeTXTone = value; }
        public int Radio_DigitalDTMFBeforeTXToneVolume { get => _Radio_DigitalDTMFBeforeTXToneVolume; set => _Radio_DigitalDTMFBeforeTXToneVolume = value; }

        public int DTMFTxPreTime { get => _DTMFTxPreTime; set => _DTMFTxPreTime = value; }
        public int DTMFCodeDigitDurationTime { get => _DTMFCodeDigitDurationTime; set => _DTMFCodeDigitDurationTime = value; }
        public int DTMFCodeDigitIntervalTime { get => _DTMFCodeDigitIntervalTime; set => _DTMFCodeDigitIntervalTime = value; }
        public string DTMFCodeString { get => _DTMFCodeString; set => _DTMFCodeString = value; }

        /// <summary>
        /// This flag starts true, like the individual LED flags below it. The setters do not link
        /// them, so setting it leaves the other LED flags as they were.
        /// </summary>
        public bool Radio_AllLEDDisable { get => _Radio_AllLEDDisable; set => _Radio_AllLEDDisable = value; }
        public bool Radio_LowBatteryLED { get => _Radio_LowBatteryLED; set => _Radio_LowBatteryLED = value; }
        public bool Radio_SCANLED { get => _Radio_SCANLED; set => _Radio_SCANLED = value; }
        public bool Radio_RXLED { get => _Radio_RXLED; set => _Radio_RXLED = value; }
        public bool Radio_TXLED { get => _Radio_TXLED; set => _Radio_TXLED = value; }
        public bool Radio_CHHangLED { get => _Radio_CHHangLED; set => _Radio_CHHangLED = value; }

        public int StartTone { get => _StartTone; set => _StartTone = value; }
        public int RecvBeepTone { get => _RecvBeepTone; set => _RecvBeepTone = value; }
        public int PCProRecvTone { get => _PCProRecvTone; set => _PCProRecvTone = value; }
        public int StartPowerupCheckDis { get => _StartPowerupCheckDis; set => _StartPowerupCheckDis = value; }
        public bool LeftLED { get => _LeftLED; set => _LeftLED = value; }
        public bool RightLED { get => _RightLED; set => _RightLED = value; }
        public int RespondLED { get => _RespondLED; set => _RespondLED = value; }
        public int ResponseType { get => _ResponseType; set => _ResponseType = value; }
    }
}
