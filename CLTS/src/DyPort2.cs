namespace CLTS
{
    /// <summary>
    /// Client for the second Dy laser distance sensor: DyPort's link and line format, with the
    /// readings going into Common.intDY2. intDyRcvCnt stays DyPort's watchdog and is not reset here.
    /// </summary>
    public class DyPort2 : DyPort
    {
        public DyPort2()
        {
            TASK = "Dy2";
        }

        protected override void SetStat(bool bStat)
        {
            Common.bDyStat2 = bStat;
        }

        protected override void SetPosition(int intValue)
        {
            Common.intDY2 = intValue;

            //   minus 좌표 일때                   보정 좌표
            if (Common.strLaserYDir2.Equals("-"))
            {
                Common.intDY2 = Common.intMaxDY - Common.intDY2;
            }
            Common.intDY2 = Common.intDY2 + Common.intLaserYRevision2;
        }
    }
}
