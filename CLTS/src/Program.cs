using System;
using System.Windows.Forms;

namespace CLTS
{
    static class Program
    {
        /// <summary>
        /// 프로그램 시작
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new HmiScreen());
            // 통신 스레드가 끊긴 링크를 다시 잇는 중이어도 창이 닫히면 프로그램을 끝낸다
            Environment.Exit(0);
        }
    }
}
