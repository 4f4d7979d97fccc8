/*
 * Declares two static GetType overloads returning a System.Text.Encoding, one taking a file path
 * and one an open FileStream.
 */
using System.Text;
using System.IO;

namespace WRFrqTool_WpfApp.ViewModels
{
    public class EncodingType
    {
        // 通过给定的文件流，判断文件的编码类型
        // 参数:FILE_NAME:文件路径 
        // 返回值: 文件的编码类型 
        public static System.Text.Encoding GetType(string FILE_NAME)
        {
          return null;
        }

        public static System.Text.Encoding GetType(System.IO.FileStream fs)
        {
            return null;
        }
    }
}
