using System;
using System.IO;
using System.Media;

namespace CLTS
{
    /// <summary>
    /// 음성 안내 출력 (실행파일 옆 Sound\VoiceNN.wav)
    /// </summary>
    public class VoiceSound
    {
        private const string TASK = "VOICE";
        private LogManage log = new LogManage();

        public void VoiceOutPut(int intNo)
        {
            string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound", string.Format("Voice{0:00}.wav", intNo));
            try
            {
                new SoundPlayer(strFile).Play();
            }
            catch (Exception ex)
            {
                log.LogErrorWrite(TASK, "음성 출력 실패 [" + strFile + "] " + ex.Message);
            }
        }
    }
}
