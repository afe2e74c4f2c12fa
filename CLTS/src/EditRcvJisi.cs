/*
 * Turns one received record, whose fields arrive as separate byte arrays on a TcRcvJisi, into
 * typed public fields that other code can read directly. TcEdit decodes every field with the
 * platform's default text encoding. Text fields are stored exactly as decoded, while numeric
 * fields are trimmed, zero-padded, parsed, and in some cases scaled by 0.1 or 0.001. TcClear puts
 * every public field back to an empty string or zero, so one instance can be reused from record to
 * record. Both methods write the same shared fields, and a parse failure inside TcEdit is logged
 * rather than thrown, so callers get no signal that the edit was incomplete.
 */
using System;
using System.Text;

namespace CLTS
{
    /// <summary>
    /// Holds the decoded form of one record as public fields, and is reused by calling TcClear and
    /// TcEdit on it. Until one of those two methods runs, string fields and string array slots are
    /// null and numeric fields are zero.
    /// </summary>
    public class EditRcvJisi
    {
        /// <summary>
        /// Task name passed as the first argument of every LogErrorWrite call made from this class.
        /// </summary>
        private string TASK = "HMI";
        /// <summary>
        /// Scratch buffer for the error text built in the catch block of TcEdit; it keeps the most
        /// recent message between calls.
        /// </summary>
        private string strLogMsg = "";

        /// <summary>
        /// Logger owned by this instance, used only for the exception report in TcEdit.
        /// </summary>
        private LogManage log = new LogManage();
        /// <summary>
        /// Header fields are copied verbatim from their byte arrays, so any trailing spaces or
        /// padding in the record stay in the strings.
        /// </summary>
        public string strHeader;                           
        public string strRiseDate;                        
        public string strRiseTime;                        
        public string strSystem;  
        /// <summary>
        /// Parsed from the length field in the header; a field that is entirely blank trims to an
        /// empty string, is padded to "0000", and becomes 0.
        /// </summary>
        public int intLen;
        public string strFiller;                    

        /// <summary>
        /// Equipment, operation and schedule identifiers are kept untrimmed, so code that compares
        /// them must allow for padding characters.
        /// </summary>
        public string strEQP_CD;                           
        public string strOP_TP;
        public string strSCHE_CD;                        
        public string strSCHE_NAME;                       
        public string strCR_OP_INDI_ID;             
        /// <summary>
        /// Counts and totals like this one are parsed from digit-only text; a blank field becomes
        /// 0.
        /// </summary>
        public int intCR_INDI_T_SHT;     
        public int intCR_INDI_T_WGT;                 
        /// <summary>
        /// Stored value equals the raw integer text times 0.001; for example, a raw "0012500"
        /// becomes 12.5.
        /// </summary>
        public double dblCR_INDI_T_THK;                 
        /// <summary>
        /// Stored value equals the raw integer text times 0.1; for example, a raw "18250" becomes
        /// 1825.0.
        /// </summary>
        public double dblCR_MAX_WTH;                  
        public int intCR_MAX_LEN;                       
        public int intSCH_RMD_CNT;            
        public string strGRAB_CLS;                   
        public string strGRAB_USE_CLS;                
        public int intGRAB1_NBLD_INDI_LEN;                   
        public int intGRAB2_NBLD_INDI_LEN;                   
        /// <summary>
        /// Parsed count that sits next to the ten strM_T_No fields; TcEdit decodes all ten of them
        /// whatever this count says.
        /// </summary>
        public int intMT_CNT;                
        /// <summary>
        /// Ten separate text slots, each decoded from its own byte array and left untrimmed.
        /// </summary>
        public string strM_T_No1;                       
        public string strM_T_No2;                      
        public string strM_T_No3;                       
        public string strM_T_No4;                      
        public string strM_T_No5;                     
        public string strM_T_No6;                        
        public string strM_T_No7;                      
        public string strM_T_No8;                       
        public string strM_T_No9;                    
        public string strM_T_No10;                 
        public string strUP_LOAD_LOC;                      
        public string strUP_DAN;                       
        /// <summary>
        /// Each UP_* and DOWN_* numeric field is parsed from zero-padded digits with no scaling, so
        /// values keep the record's integer units.
        /// </summary>
        public int intUP_CVRING_ALW;                       
        public int intUP_CVRING_ALW_MAX;                    
        public int intUP_CVRING_ALW_MIN;                    
        public int intUP_CSW_ALW;                    
        public int intUP_CSW_ALW1;                   
        public int intUP_CSW_ALW2;                    
        public int intUP_CSW_ALW_MAX;                   
        public int intUP_CSW_ALW_MIN;                   
        public int intUP_HEIT;           
        public int intUP_HEIT_ALW_MAX;               
        public int intUP_HEIT_ALW_MIN;               
        public string strDOWN_LOAD_LOC;                     
        public string strDOWN_DAN;                     
        public int intDOWN_CVRING_ALW;                      
        public int intDOWN_CVRING_ALW_MAX;                    
        public int intDOWN_CVRING_ALW_MIN;                    
        public int intDOWN_CSW_ALW;                     
        public int intDOWN_CSW_ALW1;                    
        public int intDOWN_CSW_ALW2;                    
        public int intDOWN_CSW_ALW_MAX;                 
        public int intDOWN_CSW_ALW_MIN;                    
        public int intDOWN_HEIT;                     
        public int intDOWN_HEIT_ALW_MAX;              
        public int intDOWN_HEIT_ALW_MIN;             
        public string strTR_EQP_CD;                      
        public string strTR_STOP_LOC;                 
        public string strCAR_WK_CLS;                     
        public string strCAR_NO;                     
        public string strTRN_EQP_CD;                   
        public int intCAR_ORD_SHT;                    
        public int intCAR_REM_SHT;                    

        /// <summary>
        /// Fields describing the following schedule, filled by the same decode rules as the
        /// current-schedule fields above.
        /// </summary>
        public string strNEXT_SCHE_CD;                      
        public string strNEXT_SCHE_NAME;                
        public string strNEXT_UP_LOAD_LOC;             
        public string strNEXT_UP_DAN;                     
        public string strNEXT_DOWN_LOAD_LOC;             
        public string strNEXT_DOWN_DAN;                   
        public string strFiller3;                    
        public int intNEXT_INDI_T_SHT;                  
        public int intNEXT_INDI_T_WGT;                     
        /// <summary>
        /// Scaled by 0.001 in the same way as dblCR_INDI_T_THK.
        /// </summary>
        public double dblNEXT_INDI_T_THK;                 
        /// <summary>
        /// Scaled by 0.1 in the same way as dblCR_MAX_WTH.
        /// </summary>
        public double dblNEXT_MAX_WTH;                     
        public int intNEXT_MAX_LEN;                    

        public string strTOP_MATL_NO;


        /// <summary>
        /// Per-slab arrays with ten slots each; index i in every array comes from the (i+1)th
        /// numbered field of the record, so slot 0 is filled from the unnumbered field. TcClear's
        /// loop bound depends on this size of 10.
        /// </summary>
        public string[] strMATL_NO = new string[10];
        public int[] intMAT_WGT = new int[10];
        /// <summary>
        /// Thickness values carry the 0.001 scale applied in TcEdit.
        /// </summary>
        public double[] dblMAT_THK = new double[10];
        /// <summary>
        /// Width values carry the 0.1 scale applied in TcEdit.
        /// </summary>
        public double[] dblMAT_WTH = new double[10];
        public int[] intMAT_LEN = new int[10];

        /// <summary>
        /// Overwrites the shared fields from tc, in the fixed order of the statements below. If any
        /// conversion throws, or tc is null, the catch logs the exception and returns. Fields
        /// assigned before the failing one then hold values from this record, and the rest keep
        /// whatever they held before, so callers that need a consistent snapshot usually call
        /// TcClear first.
        /// </summary>
        public void TcEdit ( TcRcvJisi tc)
        {
            // One try block covers the entire decode, so the first failure ends the method and
            // every later field is left untouched.
            try
            {
                // Reusable holder for the text of each numeric field between decoding and parsing.
                string strData = "";

                // Encoding.Default depends on the runtime and the machine; it is the system's ANSI
                // code page on .NET Framework and UTF-8 on .NET Core and later. Bytes outside the
                // range of that encoding decode to replacement characters.
                strHeader = System.Text.Encoding.Default.GetString(tc.bytHeader);
                strRiseDate = System.Text.Encoding.Default.GetString(tc.bytRiseDate);
                strRiseTime = System.Text.Encoding.Default.GetString(tc.bytRiseTime);
                strSystem = System.Text.Encoding.Default.GetString(tc.bytSystem);
                strData = System.Text.Encoding.Default.GetString(tc.bytLen);
                // Trim removes surrounding whitespace and PadLeft restores leading zeros, so for
                // example "  12" becomes "0012". PadLeft never shortens a string, so a longer
                // value passes through unchanged.
                strData = strData.Trim().PadLeft(4, '0');
                // Convert.ToInt32 throws FormatException for text that is not an integer, such as
                // embedded spaces or letters, and OverflowException for values above int.MaxValue.
                // Either exception ends the edit through the catch block.
                intLen = System.Convert.ToInt32(strData);
                strFiller = System.Text.Encoding.Default.GetString(tc.bytFiller);
                strEQP_CD = System.Text.Encoding.Default.GetString(tc.EQP_CD);
                strOP_TP = System.Text.Encoding.Default.GetString(tc.OP_TP);
                strSCHE_CD = System.Text.Encoding.Default.GetString(tc.SCHE_CD);
                strSCHE_NAME = System.Text.Encoding.Default.GetString(tc.SCHE_NAME);
                strCR_OP_INDI_ID = System.Text.Encoding.Default.GetString(tc.CR_OP_INDI_ID);

                // Every numeric block below repeats the same decode, trim, pad and parse pattern.
                // Only the pad width and the optional scale factor differ from one block to the
                // next.
                strData = System.Text.Encoding.Default.GetString(tc.CR_INDI_T_SHT);
                strData = strData.Trim().PadLeft(2, '0');
                intCR_INDI_T_SHT = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.CR_INDI_T_WGT);
                strData = strData.Trim().PadLeft(7, '0');
                intCR_INDI_T_WGT = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.CR_INDI_T_THK);
                strData = strData.Trim().PadLeft(7, '0');
                dblCR_INDI_T_THK = System.Convert.ToDouble(strData) * 0.001;

                strData = System.Text.Encoding.Default.GetString(tc.CR_MAX_WTH);
                strData = strData.Trim().PadLeft(5, '0');
                // For example, "01500" gives 1500 × 0.1 = 150.0. Multiplying by 0.1 in binary
                // floating point can add tiny rounding error, so exact equality tests on the
                // result are unreliable.
                dblCR_MAX_WTH = System.Convert.ToDouble(strData) * 0.1;

                strData = System.Text.Encoding.Default.GetString(tc.CR_MAX_LEN);
                strData = strData.Trim().PadLeft(7, '0');
                intCR_MAX_LEN = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.SCH_RMD_CNT);
                strData = strData.Trim().PadLeft(2, '0');
                intSCH_RMD_CNT = System.Convert.ToInt32(strData);

                strGRAB_CLS = System.Text.Encoding.Default.GetString(tc.GRAB_CLS);
                strGRAB_USE_CLS = System.Text.Encoding.Default.GetString(tc.GRAB_USE_CLS);

                strData = System.Text.Encoding.Default.GetString(tc.GRAB1_NBLD_INDI_LEN);
                strData = strData.Trim().PadLeft(4, '0');
                intGRAB1_NBLD_INDI_LEN = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.GRAB2_NBLD_INDI_LEN);
                strData = strData.Trim().PadLeft(4, '0');
                intGRAB2_NBLD_INDI_LEN = System.Convert.ToInt32(strData);

                // The parsed count does not limit the decoding of the M_T_No slots that follows.
                strData = System.Text.Encoding.Default.GetString(tc.MT_CNT);
                strData = strData.Trim().PadLeft(2, '0');
                intMT_CNT = System.Convert.ToInt32(strData);

                // The ten slots are decoded one by one without trimming, so a slot that is empty
                // in the record holds padding characters rather than an empty string.
                strM_T_No1 = System.Text.Encoding.Default.GetString(tc.M_T_No1);
                strM_T_No2 = System.Text.Encoding.Default.GetString(tc.M_T_No2);
                strM_T_No3 = System.Text.Encoding.Default.GetString(tc.M_T_No3);
                strM_T_No4 = System.Text.Encoding.Default.GetString(tc.M_T_No4);
                strM_T_No5 = System.Text.Encoding.Default.GetString(tc.M_T_No5);
                strM_T_No6 = System.Text.Encoding.Default.GetString(tc.M_T_No6);
                strM_T_No7 = System.Text.Encoding.Default.GetString(tc.M_T_No7);
                strM_T_No8 = System.Text.Encoding.Default.GetString(tc.M_T_No8);
                strM_T_No9 = System.Text.Encoding.Default.GetString(tc.M_T_No9);
                strM_T_No10 = System.Text.Encoding.Default.GetString(tc.M_T_No10);
                // Location and tier text for the UP side is stored raw, just like the identifiers.
                strUP_LOAD_LOC = System.Text.Encoding.Default.GetString(tc.UP_LOAD_LOC);
                strUP_DAN = System.Text.Encoding.Default.GetString(tc.UP_DAN);

                // This allowance is padded to 7 digits, while the neighbouring UP allowances use
                // 5. The pad width has no effect on the parsed value; it only sets how many zeros
                // are added.
                strData = System.Text.Encoding.Default.GetString(tc.UP_CVRING_ALW);
                strData = strData.Trim().PadLeft(7, '0');
                intUP_CVRING_ALW = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.UP_CVRING_ALW_MAX);
                strData = strData.Trim().PadLeft(5, '0');
                intUP_CVRING_ALW_MAX = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.UP_CVRING_ALW_MIN);
                strData = strData.Trim().PadLeft(5, '0');
                intUP_CVRING_ALW_MIN = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.UP_CSW_ALW);
                strData = strData.Trim().PadLeft(5, '0');
                intUP_CSW_ALW = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.UP_CSW_ALW1);
                strData = strData.Trim().PadLeft(5, '0');
                intUP_CSW_ALW1 = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.UP_CSW_ALW2);
                strData = strData.Trim().PadLeft(5, '0');
                intUP_CSW_ALW2 = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.UP_CSW_ALW_MAX);
                strData = strData.Trim().PadLeft(5, '0');
                intUP_CSW_ALW_MAX = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.UP_CSW_ALW_MIN);
                strData = strData.Trim().PadLeft(5, '0');
                intUP_CSW_ALW_MIN = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.UP_HEIT);
                strData = strData.Trim().PadLeft(5, '0');
                intUP_HEIT = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.UP_HEIT_ALW_MAX);
                strData = strData.Trim().PadLeft(5, '0');
                intUP_HEIT_ALW_MAX = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.UP_HEIT_ALW_MIN);
                strData = strData.Trim().PadLeft(5, '0');
                intUP_HEIT_ALW_MIN = System.Convert.ToInt32(strData);

                // The DOWN-side block mirrors the UP-side block field for field, with the same pad
                // widths and no scaling.
                strDOWN_LOAD_LOC = System.Text.Encoding.Default.GetString(tc.DOWN_LOAD_LOC);
                strDOWN_DAN = System.Text.Encoding.Default.GetString(tc.DOWN_DAN);

                strData = System.Text.Encoding.Default.GetString(tc.DOWN_CVRING_ALW);
                strData = strData.Trim().PadLeft(7, '0');
                intDOWN_CVRING_ALW = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.DOWN_CVRING_ALW_MAX);
                strData = strData.Trim().PadLeft(5, '0');
                intDOWN_CVRING_ALW_MAX = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.DOWN_CVRING_ALW_MIN);
                strData = strData.Trim().PadLeft(5, '0');
                intDOWN_CVRING_ALW_MIN = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.DOWN_CSW_ALW);
                strData = strData.Trim().PadLeft(5, '0');
                intDOWN_CSW_ALW = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.DOWN_CSW_ALW1);
                strData = strData.Trim().PadLeft(5, '0');
                intDOWN_CSW_ALW1 = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.DOWN_CSW_ALW2);
                strData = strData.Trim().PadLeft(5, '0');
                intDOWN_CSW_ALW2 = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.DOWN_CSW_ALW_MAX);
                strData = strData.Trim().PadLeft(5, '0');
                intDOWN_CSW_ALW_MAX = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.DOWN_CSW_ALW_MIN);
                strData = strData.Trim().PadLeft(5, '0');
                intDOWN_CSW_ALW_MIN = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.DOWN_HEIT);
                strData = strData.Trim().PadLeft(5, '0');
                intDOWN_HEIT = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.DOWN_HEIT_ALW_MAX);
                strData = strData.Trim().PadLeft(5, '0');
                intDOWN_HEIT_ALW_MAX = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.DOWN_HEIT_ALW_MIN);
                strData = strData.Trim().PadLeft(5, '0');
                intDOWN_HEIT_ALW_MIN = System.Convert.ToInt32(strData);

                // Transport and car identifiers are stored as decoded, with no trimming.
                strTR_EQP_CD = System.Text.Encoding.Default.GetString(tc.TR_EQP_CD);
                strTR_STOP_LOC = System.Text.Encoding.Default.GetString(tc.TR_STOP_LOC);
                strCAR_WK_CLS = System.Text.Encoding.Default.GetString(tc.CAR_WK_CLS);
                strCAR_NO = System.Text.Encoding.Default.GetString(tc.CAR_NO);
                strTRN_EQP_CD = System.Text.Encoding.Default.GetString(tc.TRN_EQP_CD);

                // Sheet counts use a 2-digit pad width, and a blank field becomes 0.
                strData = System.Text.Encoding.Default.GetString(tc.CAR_ORD_SHT);
                strData = strData.Trim().PadLeft(2, '0');
                intCAR_ORD_SHT = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.CAR_REM_SHT);
                strData = strData.Trim().PadLeft(2, '0');
                intCAR_REM_SHT = System.Convert.ToInt32(strData);

                // Slot 0 comes from the unnumbered MATL_NO field and slots 1 to 9 come from
                // MATL_NO2 to MATL_NO10. All ten are decoded whether or not the record actually
                // uses them.
                strMATL_NO[0] = System.Text.Encoding.Default.GetString(tc.MATL_NO);
                 strMATL_NO[1] = System.Text.Encoding.Default.GetString(tc.MATL_NO2);
                 strMATL_NO[2] = System.Text.Encoding.Default.GetString(tc.MATL_NO3);
                 strMATL_NO[3] = System.Text.Encoding.Default.GetString(tc.MATL_NO4);
                 strMATL_NO[4] = System.Text.Encoding.Default.GetString(tc.MATL_NO5);
                 strMATL_NO[5] = System.Text.Encoding.Default.GetString(tc.MATL_NO6);
                 strMATL_NO[6] = System.Text.Encoding.Default.GetString(tc.MATL_NO7);
                 strMATL_NO[7] = System.Text.Encoding.Default.GetString(tc.MATL_NO8);
                 strMATL_NO[8] = System.Text.Encoding.Default.GetString(tc.MATL_NO9);
                 strMATL_NO[9] = System.Text.Encoding.Default.GetString(tc.MATL_NO10);

                //슬라브 중량
                strData = System.Text.Encoding.Default.GetString(tc.MAT_WGT);
                // Each slab weight is parsed as an unscaled integer, filling slots 0 to 9 of
                // intMAT_WGT in field order.
                strData = strData.Trim().PadLeft(5, '0');
                intMAT_WGT[0] = System.Convert.ToInt32(strData);
                strData = System.Text.Encoding.Default.GetString(tc.MAT_WGT2);
                strData = strData.Trim().PadLeft(5, '0');
                intMAT_WGT[1] = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.MAT_WGT3);
                strData = strData.Trim().PadLeft(5, '0');
                intMAT_WGT[2] = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.MAT_WGT4);
                strData = strData.Trim().PadLeft(5, '0');
                intMAT_WGT[3] = System.Convert.ToInt32(strData);
                strData = System.Text.Encoding.Default.GetString(tc.MAT_WGT5);
                strData = strData.Trim().PadLeft(5, '0');
                intMAT_WGT[4] = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.MAT_WGT6);
                strData = strData.Trim().PadLeft(5, '0');
                intMAT_WGT[5] = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.MAT_WGT7);
                strData = strData.Trim().PadLeft(5, '0');
                intMAT_WGT[6] = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.MAT_WGT8);
                strData = strData.Trim().PadLeft(5, '0');
                intMAT_WGT[7] = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.MAT_WGT9);
                strData = strData.Trim().PadLeft(5, '0');
                intMAT_WGT[8] = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.MAT_WGT10);
                strData = strData.Trim().PadLeft(5, '0');
                intMAT_WGT[9] = System.Convert.ToInt32(strData);

                //슬라브 두께
                strData = System.Text.Encoding.Default.GetString(tc.MAT_THK);
                // Slab thickness is scaled by 0.001, so a raw "025000" gives 25.0. The pad width
                // here is 6, while the thickness totals above use 7.
                strData = strData.Trim().PadLeft(6, '0');
                dblMAT_THK[0] = System.Convert.ToDouble(strData) * 0.001;
                strData = System.Text.Encoding.Default.GetString(tc.MAT_THK2);
                strData = strData.Trim().PadLeft(6, '0');
                dblMAT_THK[1] = System.Convert.ToDouble(strData) * 0.001;

                strData = System.Text.Encoding.Default.GetString(tc.MAT_THK3);
                strData = strData.Trim().PadLeft(6, '0');
                dblMAT_THK[2] = System.Convert.ToDouble(strData) * 0.001;

                strData = System.Text.Encoding.Default.GetString(tc.MAT_THK4);
                strData = strData.Trim().PadLeft(6, '0');
                dblMAT_THK[3] = System.Convert.ToDouble(strData) * 0.001;
                strData = System.Text.Encoding.Default.GetString(tc.MAT_THK5);
                strData = strData.Trim().PadLeft(6, '0');
                dblMAT_THK[4] = System.Convert.ToDouble(strData) * 0.001;

                strData = System.Text.Encoding.Default.GetString(tc.MAT_THK6);
                strData = strData.Trim().PadLeft(6, '0');
                dblMAT_THK[5] = System.Convert.ToDouble(strData) * 0.001;

                strData = System.Text.Encoding.Default.GetString(tc.MAT_THK7);
                strData = strData.Trim().PadLeft(6, '0');
                dblMAT_THK[6] = System.Convert.ToDouble(strData) * 0.001;

                strData = System.Text.Encoding.Default.GetString(tc.MAT_THK8);
                strData = strData.Trim().PadLeft(6, '0');
                dblMAT_THK[7] = System.Convert.ToDouble(strData) * 0.001;

                strData = System.Text.Encoding.Default.GetString(tc.MAT_THK9);
                strData = strData.Trim().PadLeft(6, '0');
                dblMAT_THK[8] = System.Convert.ToDouble(strData) * 0.001;

                strData = System.Text.Encoding.Default.GetString(tc.MAT_THK10);
                strData = strData.Trim().PadLeft(6, '0');
                dblMAT_THK[9] = System.Convert.ToDouble(strData) * 0.001;

                //슬라브 폭
                strData = System.Text.Encoding.Default.GetString(tc.MAT_WTH);
                // Slab width is scaled by 0.1, so a raw "15300" gives 1530.0.
                strData = strData.Trim().PadLeft(5, '0');
                dblMAT_WTH[0] = System.Convert.ToDouble(strData) * 0.1;
                strData = System.Text.Encoding.Default.GetString(tc.MAT_WTH2);
                strData = strData.Trim().PadLeft(5, '0');
                dblMAT_WTH[1] = System.Convert.ToDouble(strData) * 0.1;

                strData = System.Text.Encoding.Default.GetString(tc.MAT_WTH3);
                strData = strData.Trim().PadLeft(5, '0');
                dblMAT_WTH[2] = System.Convert.ToDouble(strData) * 0.1;

                strData = System.Text.Encoding.Default.GetString(tc.MAT_WTH4);
                strData = strData.Trim().PadLeft(5, '0');
                dblMAT_WTH[3] = System.Convert.ToDouble(strData) * 0.1;

                strData = System.Text.Encoding.Default.GetString(tc.MAT_WTH5);
                strData = strData.Trim().PadLeft(5, '0');
                dblMAT_WTH[4] = System.Convert.ToDouble(strData) * 0.1;
                strData = System.Text.Encoding.Default.GetString(tc.MAT_WTH6);
                strData = strData.Trim().PadLeft(5, '0');
                dblMAT_WTH[5] = System.Convert.ToDouble(strData) * 0.1;

                strData = System.Text.Encoding.Default.GetString(tc.MAT_WTH7);
                strData = strData.Trim().PadLeft(5, '0');
                dblMAT_WTH[6] = System.Convert.ToDouble(strData) * 0.1;

                strData = System.Text.Encoding.Default.GetString(tc.MAT_WTH8);
                strData = strData.Trim().PadLeft(5, '0');
                dblMAT_WTH[7] = System.Convert.ToDouble(strData) * 0.1;

                strData = System.Text.Encoding.Default.GetString(tc.MAT_WTH9);
                strData = strData.Trim().PadLeft(5, '0');
                dblMAT_WTH[8] = System.Convert.ToDouble(strData) * 0.1;

                strData = System.Text.Encoding.Default.GetString(tc.MAT_WTH10);
                strData = strData.Trim().PadLeft(5, '0');
                dblMAT_WTH[9] = System.Convert.ToDouble(strData) * 0.1;

                //슬라브 길이
                strData = System.Text.Encoding.Default.GetString(tc.MAT_LEN);
                // Slab length is an unscaled integer padded to 7 digits, matching the width used
                // for intCR_MAX_LEN.
                strData = strData.Trim().PadLeft(7, '0');
                intMAT_LEN[0] = System.Convert.ToInt32(strData);
                strData = System.Text.Encoding.Default.GetString(tc.MAT_LEN2);
                strData = strData.Trim().PadLeft(7, '0');
                intMAT_LEN[1] = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.MAT_LEN3);
                strData = strData.Trim().PadLeft(7, '0');
                intMAT_LEN[2] = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.MAT_LEN4);
                strData = strData.Trim().PadLeft(7, '0');
                intMAT_LEN[3] = System.Convert.ToInt32(strData);
                strData = System.Text.Encoding.Default.GetString(tc.MAT_LEN5);
                strData = strData.Trim().PadLeft(7, '0');
                intMAT_LEN[4] = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.MAT_LEN6);
                strData = strData.Trim().PadLeft(7, '0');
                intMAT_LEN[5] = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.MAT_LEN7);
                strData = strData.Trim().PadLeft(7, '0');
                intMAT_LEN[6] = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.MAT_LEN8);
                strData = strData.Trim().PadLeft(7, '0');
                intMAT_LEN[7] = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.MAT_LEN9);
                strData = strData.Trim().PadLeft(7, '0');
                intMAT_LEN[8] = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.MAT_LEN10);
                strData = strData.Trim().PadLeft(7, '0');
                intMAT_LEN[9] = System.Convert.ToInt32(strData);



                // The next-schedule text fields are stored untrimmed, using the same rule as the
                // current-schedule fields.
                strNEXT_SCHE_CD = System.Text.Encoding.Default.GetString(tc.NEXT_SCHE_CD);
                strNEXT_SCHE_NAME = System.Text.Encoding.Default.GetString(tc.NEXT_SCHE_NAME);
                strNEXT_UP_LOAD_LOC = System.Text.Encoding.Default.GetString(tc.NEXT_UP_LOAD_LOC);
                strNEXT_UP_DAN = System.Text.Encoding.Default.GetString(tc.NEXT_UP_DAN);
                strNEXT_DOWN_LOAD_LOC = System.Text.Encoding.Default.GetString(tc.NEXT_DOWN_LOAD_LOC);
                strNEXT_DOWN_DAN = System.Text.Encoding.Default.GetString(tc.NEXT_DOWN_DAN);
                // This filler field is decoded and kept even though no parsing is applied to it.
                strFiller3 = System.Text.Encoding.Default.GetString(tc.Filler3);

                // Next-schedule numeric fields use the same pad widths and scales as their
                // current-schedule counterparts; the thickness here gets ×0.001 and the width
                // ×0.1.
                strData = System.Text.Encoding.Default.GetString(tc.NEXT_INDI_T_SHT);
                strData = strData.Trim().PadLeft(2, '0');
                intNEXT_INDI_T_SHT = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.NEXT_INDI_T_WGT);
                strData = strData.Trim().PadLeft(7, '0');
                intNEXT_INDI_T_WGT = System.Convert.ToInt32(strData);

                strData = System.Text.Encoding.Default.GetString(tc.NEXT_INDI_T_THK);
                strData = strData.Trim().PadLeft(7, '0');
                dblNEXT_INDI_T_THK = System.Convert.ToDouble(strData) * 0.001;

                strData = System.Text.Encoding.Default.GetString(tc.NEXT_MAX_WTH);
                strData = strData.Trim().PadLeft(5, '0');
                dblNEXT_MAX_WTH = System.Convert.ToDouble(strData) * 0.1;

                strData = System.Text.Encoding.Default.GetString(tc.NEXT_MAX_LEN);
                strData = strData.Trim().PadLeft(7, '0');
                intNEXT_MAX_LEN = System.Convert.ToInt32(strData);

                // Last assignment in the decode, so it keeps its old value whenever any earlier
                // step throws.
                strTOP_MATL_NO = System.Text.Encoding.Default.GetString(tc.TOP_MATL_NO);
            }
            catch (Exception ex)
            {
                // The log entry combines the exception message with its stack trace; strLogMsg is
                // overwritten on every failure.
                strLogMsg = "작업지시 편집 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                // The exception is swallowed after it is logged, so TcEdit returns normally and
                // callers cannot tell from the call alone that the edit failed.
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        /// <summary>
        /// Resets every public field to "" or 0 so that values from an earlier record cannot be
        /// mistaken for new ones. It does not reset TASK, strLogMsg or the logger. After this call,
        /// strings are empty rather than null.
        /// </summary>
        public void TcClear()
        {
            // Header fields are cleared first, in the same order that TcEdit fills them.
            strHeader = "";
            strRiseDate = "";
            strRiseTime = "";
            strSystem = "";
            intLen = 0;
            strFiller = "";
            strEQP_CD = "";
            strOP_TP = "";
            strSCHE_CD = "";
            strSCHE_NAME = "";
            strCR_OP_INDI_ID = "";
            intCR_INDI_T_SHT = 0;
            intCR_INDI_T_WGT = 0;
            dblCR_INDI_T_THK = 0;
            dblCR_MAX_WTH = 0;
            intCR_MAX_LEN = 0;
            intSCH_RMD_CNT = 0;
            strGRAB_CLS = "";
            strGRAB_USE_CLS = "";
            intGRAB1_NBLD_INDI_LEN = 0;
            intGRAB2_NBLD_INDI_LEN = 0;
            intMT_CNT = 0;
            strM_T_No1 = "";
            strM_T_No2 = "";
            strM_T_No3 = "";
            strM_T_No4 = "";
            strM_T_No5 = "";
            strM_T_No6 = "";
            strM_T_No7 = "";
            strM_T_No8 = "";
            strM_T_No9 = "";
            strM_T_No10 = "";
            strUP_LOAD_LOC = "";
            strUP_DAN = "";
            intUP_CVRING_ALW = 0;
            intUP_CVRING_ALW_MAX = 0;
            intUP_CVRING_ALW_MIN = 0;
            intUP_CSW_ALW = 0;
            intUP_CSW_ALW1 = 0;
            intUP_CSW_ALW2 = 0;
            intUP_CSW_ALW_MAX = 0;
            intUP_CSW_ALW_MIN = 0;
            intUP_HEIT = 0;
            intUP_HEIT_ALW_MAX = 0;
            intUP_HEIT_ALW_MIN = 0;
            strDOWN_LOAD_LOC = "";
            strDOWN_DAN = "";
            intDOWN_CVRING_ALW = 0;
            intDOWN_CVRING_ALW_MAX = 0;
            intDOWN_CVRING_ALW_MIN = 0;
            intDOWN_CSW_ALW = 0;
            intDOWN_CSW_ALW1 = 0;
            intDOWN_CSW_ALW2 = 0;
            intDOWN_CSW_ALW_MAX = 0;
            intDOWN_CSW_ALW_MIN = 0;
            intDOWN_HEIT = 0;
            intDOWN_HEIT_ALW_MAX = 0;
            intDOWN_HEIT_ALW_MIN = 0;
            strTR_EQP_CD = "";
            strTR_STOP_LOC = "";
            strCAR_WK_CLS = "";
            strCAR_NO = "";
            strTRN_EQP_CD = "";
            intCAR_ORD_SHT = 0;
            intCAR_REM_SHT = 0;
            intMAT_WGT[0] = 0;
            // The loop covers all ten slab slots of the slab arrays. Its bound of 10 must match
            // the array sizes declared above.
            for (int i = 0; i < 10; i++)
            {
                // Each string slot is set to "" rather than null, so code reading the arrays after
                // a clear sees empty strings.
                strMATL_NO[i] = "";
                intMAT_WGT[i] = 0;
                dblMAT_THK[i] = 0;
                dblMAT_WTH[i] = 0;
                intMAT_LEN[i] = 0;
            }
            
            // Next-schedule fields are reset after the slab arrays, following the order of the
            // field declarations.
            strNEXT_SCHE_CD = "";
            strNEXT_SCHE_NAME = "";
            strNEXT_UP_LOAD_LOC = "";
            strNEXT_UP_DAN = "";
            strNEXT_DOWN_LOAD_LOC = "";
            strNEXT_DOWN_DAN = "";
            strFiller3 = "";
            intNEXT_INDI_T_SHT = 0;
            intNEXT_INDI_T_WGT = 0;
            dblNEXT_INDI_T_THK = 0;
            dblNEXT_MAX_WTH = 0;
            intNEXT_MAX_LEN = 0;
            // Last field reset; after this line every public field holds its empty or zero value.
            strTOP_MATL_NO = "";
        }           
    }
}
