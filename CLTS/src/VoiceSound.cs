using System;
using System.IO;
using System.Media;
using System.Threading;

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
            // 자체 스레드에서 재생: 출력장치가 없으면 재생이 끝나지 않아도 스레드풀을 막지 않는다
            new Thread(() =>
            {
                try
                {
                    new SoundPlayer(strFile).PlaySync();
                }
                catch (Exception ex)
                {
                    log.LogErrorWrite(TASK, "음성 출력 실패 [" + strFile + "] " + ex.Message);
                }
            }) { IsBackground = true }.Start();
        }
    }
}
