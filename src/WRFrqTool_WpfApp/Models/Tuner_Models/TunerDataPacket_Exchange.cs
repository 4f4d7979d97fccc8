/*
 * Sends single calibration values through the shared tuner link
 * UserControlList.Tuner_ToolCommObject. Each call is one WriteValue, which returns true only when
 * the radio answers AckOK.
 */
namespace WRFrqTool_WpfApp.Models.Tuner_Models
{
    /// <summary>
    /// 发射功率与亚音值的发送：写入调试链路 (UserControlList.Tuner_ToolCommObject) 的单值区域
    /// </summary>
    public static class TunerDataPacket_Exchange
    {
        /// <summary>
        /// 频点的低 / 高功率 (SetVal2 / SetVal3) 写入消息 msg 的区域，行是频点的行号
        /// </summary>
        public static bool SendData_PowerAndSignalDB(byte msg, TunerSetItem item)
        {
            // Only Send_Low_Power picks SetVal2; any other msg, including Send_High_Power, picks
            // SetVal3.
            uint power = msg == (byte)e_Send_Tuner_Mesg.Send_Low_Power ? item.SetVal2 : item.SetVal3;
            // WriteValue keeps only the low 16 bits, so a value of 70000 would be sent as 4464.
            return UserControlList.Tuner_ToolCommObject.WriteValue(msg, item.No, (int)power);
        }

        /// <summary>
        /// 亚音值写入其带宽的区域 (item.datatype)，行是亚音种类
        /// </summary>
        public static bool SendData(byte msg, TunerSubVioceItem item)
        {
            // The area comes from item.datatype and the row from the subtone kind, not from msg.
            return UserControlList.Tuner_ToolCommObject.WriteValue(item.datatype, item.tunervaltype, item.subvioce);
        }
    }

    /// <summary>
    /// 一个亚音值：带宽区域 (e_Tuner_Val_Type)、种类 (e_Tuner_SubVioceVal_Type)、值
    /// </summary>
    public class TunerSubVioceItem
    {
        public readonly byte datatype;
        public readonly byte tunervaltype;
        public readonly byte subvioce;

        public TunerSubVioceItem(byte datatype, byte tunervaltype, byte subvioce)
        {
            this.datatype = datatype;
            this.tunervaltype = tunervaltype;
            this.subvioce = subvioce;
        }
    }
}
