/*
 * Runs the Windows Forms message loop on an STA thread with HmiScreen as its main form.
 */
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
        }
    }
}
