/*
 * Declares native entry points in BomHelperWrap.dll and wraps the ones needing buffer handling as
 * managed methods that take and return plain strings, dictionaries and out values. Each wrapper
 * allocates a StringBuilder or pre-sized string array, passes its size to the native call, and
 * reads the text back only when the call reports success. Command lines go both ways:
 * MakeCommandLine flattens a dictionary into parallel name/value arrays, and CommandLine2Array
 * fills a caller's dictionary from such arrays. The named product codes feed IsBom6License, and
 * the connection-type values match the instanceConType parameter of InstanceMatchMonitorTemplate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BomEasySettingWizard{
  internal class BomHelperWrap
  {
    /// <summary>
    /// Product codes are compared only by value in IsBom6License; the BOM5_ codes are declared here
    /// but fall outside that switch.
    /// </summary>
    public const uint MXH_LICENSE_BOM5_BASIC_REGULAR = 12100;
    public const uint MXH_LICENSE_BOM5_BASIC_EVALUATION = 12101;
    public const uint MXH_LICENSE_BOM5_ORAOP_REGULAR = 12200;
    public const uint MXH_LICENSE_BOM5_ORAOP_EVALUATION = 12201;
    public const uint MXH_LICENSE_BOM5_WTSOP_REGULAR = 12300;
    public const uint MXH_LICENSE_BOM5_WTSOP_EVALUATION = 12301;
    public const uint MXH_LICENSE_BOM5_LINUX_REGULAR = 14100;
    public const uint MXH_LICENSE_BOM5_LINUX_EVALUATION = 14101;
    public const uint MXH_LICENSE_BOM5_VMWARE_REGULAR = 15100;
    public const uint MXH_LICENSE_BOM5_VMWARE_EVALUATION = 15101;
    public const uint MXH_LICENSE_BASIC_REGULAR = 25100;
    public const uint MXH_LICENSE_BASIC_EVALUATION = 25101;
    public const uint MXH_LICENSE_ORAOP_REGULAR = 25200;
    public const uint MXH_LICENSE_ORAOP_EVALUATION = 25201;
    public const uint MXH_LICENSE_WTSOP_REGULAR = 25300;
    public const uint MXH_LICENSE_WTSOP_EVALUATION = 25301;
    public const uint MXH_LICENSE_REPORTOP_REGULAR = 25400;
    public const uint MXH_LICENSE_REPORTOP_EVALUATION = 25401;
    public const uint MXH_LICENSE_SQLSERVER_REGULAR = 25500;
    public const uint MXH_LICENSE_SQLSERVER_EVALUATION = 25501;
    public const uint MXH_LICENSE_LINUX_REGULAR = 26100;
    public const uint MXH_LICENSE_LINUX_EVALUATION = 26101;
    public const uint MXH_LICENSE_VMWARE_REGULAR = 27100;
    public const uint MXH_LICENSE_VMWARE_EVALUATION = 27101;
    public const uint MXH_LICENSE_WILDCARD_REGULAR = 32100;
    public const uint MXH_LICENSE_WILDCARD_EVALUATION = 32101;   
    /// <summary>
    /// Connection-type values for the instanceConType argument of InstanceMatchMonitorTemplate,
    /// which has no managed wrapper here.
    /// </summary>
    public const int MXH_INSTANCE_CON_TYPE_WILDCARD = -1;
    public const int MXH_INSTANCE_CON_TYPE_LOCAL    = 0;
    public const int MXH_INSTANCE_CON_TYPE_REMOTE   = 1;
    public const int MXH_INSTANCE_CON_TYPE_LINUX_OP = 2;
    public const int MXH_INSTANCE_CON_TYPE_VMWARE_OP= 3;

    #region インポートDLL関数
    /// <summary>
    /// CharSet.Unicode with LPWStr marshals the strings as UTF-16; the StringBuilder is the output
    /// buffer and plainTextLength tells the native side how many characters it holds.
    /// </summary>
    [DllImport("BomHelperWrap.dll", EntryPoint = "fnDecrypt", CharSet = CharSet.Unicode)]
    public static extern bool Decrypt([In, MarshalAs(UnmanagedType.LPWStr)] string encodeText,[Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder plainText,[In, MarshalAs(UnmanagedType.I4)]int plainTextLength);
    [DllImport("BomHelperWrap.dll", EntryPoint = "fnEncrypt", CharSet = CharSet.Unicode)]
    public static extern bool Encrypt([In, MarshalAs(UnmanagedType.LPWStr)] string plainText,[Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder encodeText,[In, MarshalAs(UnmanagedType.I4)]int encodeTextLength);
    /// <summary>
    /// The four UInt32 outputs come back through out parameters, and KeyDetail is a
    /// caller-allocated buffer whose size goes in KeyDetailSize.
    /// </summary>
    [DllImport("BomHelperWrap.dll", EntryPoint = "fnGetLicenseKeyInfo", CharSet = CharSet.Unicode)]
    public static extern bool GetLicenseKeyInfo([In, MarshalAs(UnmanagedType.LPWStr)]string LicenseKey,[MarshalAs(UnmanagedType.U4)] out UInt32 ProductCode, [MarshalAs(UnmanagedType.U4)] out UInt32 Term, [MarshalAs(UnmanagedType.U4)] out UInt32 LicenceNum, [MarshalAs(UnmanagedType.U4)] out UInt32 AddInfo, [MarshalAs(UnmanagedType.LPWStr)]StringBuilder KeyDetail, uint KeyDetailSize);
    /// <summary>
    /// Callers must allocate errorMessage themselves and pass its capacity as errorMessageSize,
    /// since no wrapper below does it for them.
    /// </summary>
    [DllImport("BomHelperWrap.dll", EntryPoint = "fnInstanceMatchMonitorTemplate", CharSet = CharSet.Unicode)]
    public static extern bool InstanceMatchMonitorTemplate([In, MarshalAs(UnmanagedType.I4)] int instanceConType,
                                                            [In, MarshalAs(UnmanagedType.LPWStr)] string templatePath,
                                                            [Out,MarshalAs(UnmanagedType.LPWStr)] StringBuilder errorMessage, 
                                                            [In, MarshalAs(UnmanagedType.U4)] UInt32 errorMessageSize);
    /// <summary>
    /// paramArray and valueArray are parallel: element i of each forms one pair, and size is the
    /// pair count.
    /// </summary>
    [DllImport("BomHelperWrap.dll", EntryPoint = "fnMakeCommandLine", CharSet = CharSet.Unicode)]
    public static extern bool MakeCommandLine([Out, MarshalAs(UnmanagedType.LPWStr)]StringBuilder commandLine,
                                                [In, MarshalAs(UnmanagedType.I4)] Int32 commandLineSize, 
                                                [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr)] string[] paramArray,
                                                [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr)] string[] valueArray, 
                                                [In, MarshalAs(UnmanagedType.I4)] Int32 size);
    /// <summary>
    /// Both arrays are marshaled In and Out, so the native side writes into strings the caller has
    /// already sized; strLength is the per-element length and numberOfElements reports how many
    /// slots were filled.
    /// </summary>
    [DllImport("BomHelperWrap.dll", EntryPoint = "fnCommandLine2Array", CharSet = CharSet.Unicode)]
    public static extern bool CommandLine2Array([In, MarshalAs(UnmanagedType.LPWStr)] string commandLine,
                                                  [In,Out,MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr)] string[] paramArray,
                                                  [In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr)] string[] valueArray,
                                                  [In, MarshalAs(UnmanagedType.I4)] Int32 size,
                                                  [In, MarshalAs(UnmanagedType.I4)] Int32 strLength,
                                                  [MarshalAs(UnmanagedType.I4)] out Int32 numberOfElements);

    #endregion

    #region ラップ済み関数

    /// <summary>
    /// 暗号化文字列を複合化する
    /// </summary>
    /// <param name="encryptText">複合対象の暗号化済み文字列</param>
    /// <param name="plainTextLength">複合化した文字列を格納する文字列バッファのキャパシティ</param>
    /// <returns>複合化した文字列,失敗した場合は空文字列を返す</returns>
    public static String Decrypt(String encryptText, int plainTextLength = PubConstant.BUFF4KSIZE)
    {
      // Null or empty input returns "" without calling the native side, so "" means either no
      // input or a failed call.
      if( String.IsNullOrEmpty(encryptText) == true ) { return "";}

      String retString = ""; 
      // The builder's capacity is the limit handed to the native call, so the default
      // PubConstant.BUFF4KSIZE bounds the length of the returned text.
      StringBuilder sb = new StringBuilder(plainTextLength);
      // On a false result retString stays "", and whatever the buffer holds is discarded.
      if (Decrypt(encryptText,sb,sb.Capacity) == true)
      {
        retString = sb.ToString();
      }
      return retString;
    }
    /// <summary>
    /// 文字列を暗号化する
    /// </summary>
    /// <param name="plainText">暗号化対象の文字列</param>
    /// <param name="encodeTextLength">暗号化された文字列を格納する文字列バッファのキャパシティ</param>
    /// <returns>暗号化された文字列 ,失敗した場合は空文字列を返す</returns>
    public static String Encrypt(String plainText, int encodeTextLength = PubConstant.BUFF4KSIZE)
    {
      // Same contract as Decrypt: null or empty input gives "" and no native call.
      if (String.IsNullOrEmpty(plainText) == true) { return "";}    

      String retString = "";
      // encodeTextLength becomes the buffer capacity passed to the native call, bounding the
      // length of the encoded text.
      StringBuilder sb = new StringBuilder(encodeTextLength);
      if (Encrypt(plainText, sb, sb.Capacity) == true)
      {
        retString = sb.ToString();
      }
      return retString;
    }

    /// <summary>
    /// ライセンスキーから検証情報を取り出す
    /// </summary>
    /// <param name="licenseKey">検証対象のライセンスキー</param>
    /// <param name="productCode">製品コードを格納する</param>
    /// <param name="term">ライセンスキー利用期限に該当するUTCを格納する</param>
    /// <param name="licenceNum">ライセンスキーの使用許可ライセンス&ホストオフライン可否を格納する</param>
    /// <param name="addInfo">ライセンスキー生成時の追加情報を格納する</param>
    /// <param name="detail">ライセンスキーから取り出した詳細情報を格納する</param>
    /// <returns>true 正常なライセンスキーである,false 正常なライセンスキーではない</returns>
    public static bool GetLicenseKeyInfo(String licenseKey, out UInt32 productCode, out UInt32 term, out UInt32 licenceNum, out UInt32 addInfo, out String detail)
    {
      // This wrapper uses a fixed capacity of 4096 characters for the detail text instead of a
      // PubConstant size.
      StringBuilder sb = new StringBuilder(4096);
      UInt32 bufSize = (UInt32)sb.Capacity;
      // The four numeric outputs are handed back as the native call left them whatever it returns,
      // so callers should read them only when the result is true.
      bool retBool = GetLicenseKeyInfo(licenseKey, out productCode, out term, out licenceNum, out addInfo, sb,bufSize);
      if (retBool == true)
      {
        detail = sb.ToString();
        return retBool;
      }
      // On failure detail is set to "" so the out parameter is always assigned.
      detail = "";
      return retBool;
    }

    #region コマンドライン用ラッパー関数

    /// <summary>
    /// 名前付きのパラメーターからコマンドライン文字列を作成する
    /// </summary>
    public static String MakeCommandLine(Dictionary<String,String> paramValues,int bufferSize = PubConstant.BUFF4KSIZE)
    {
      StringBuilder sb = new StringBuilder(bufferSize);
      // The pairs are copied in the dictionary's enumeration order; an empty dictionary gives
      // zero-length arrays and a count of 0.
      String[] paramArray = new String[paramValues.Count];
      String[] valueArray = new String[paramValues.Count];
      int index = 0;
      foreach( KeyValuePair<String,String> pair in paramValues)
      {
        paramArray[index] = pair.Key;
        valueArray[index] = pair.Value;
        ++index;
      }

      // The call's bool result isn't examined; the method returns whatever text the buffer holds
      // afterwards.
      MakeCommandLine(sb, sb.Capacity, paramArray, valueArray, paramValues.Count);
      
      for( int i = 0; i < paramArray.Length;++i)
      {
        paramArray[i] = null;
        valueArray[i] = null;  
      }
      paramArray = null;
      valueArray = null;
      return sb.ToString();
    }

    /// <summary>
    /// コマンドライン文字列を分解する
    /// </summary>
    public static bool CommandLine2Array(String commandLine, Dictionary<String, String> paramValue, int elementCount = PubConstant.BUFF256, int stringBufferSize = PubConstant.BUFF4KSIZE)
    {
      // Each of the elementCount slots is pre-filled with stringBufferSize spaces so the In/Out
      // marshaling gives the native side a writable string of that length for every parameter name
      // and value.
      String[] paramArray = new String[elementCount];
      String[] valueArray = new String[elementCount];
      for (int i = 0; i < paramArray.Length; ++i)
      {
        paramArray[i] = (new StringBuilder()).Append(' ', stringBufferSize).ToString();
        valueArray[i] = (new StringBuilder()).Append(' ', stringBufferSize).ToString();
      }
      int numberOfElement = 0;
      // numberOfElement says how many leading slots hold parsed pairs; slots past it are not read.
      bool retBool = CommandLine2Array(commandLine, paramArray, valueArray, elementCount, stringBufferSize, out numberOfElement);
      if( retBool == true)
      {
        // The caller's dictionary is cleared only on success; when the native call fails its
        // contents are left as they were.
        paramValue.Clear();
        for (int i = 0; i < numberOfElement; ++i)
        {
          // Add throws ArgumentException if the command line repeats a parameter name, and any
          // pairs added before that stay in the dictionary. Each element is cut at its first NUL:
          // under Mono the slot keeps the rest of its pre-filled spaces after the text.
          paramValue.Add(paramArray[i].Split('\0')[0], valueArray[i].Split('\0')[0]);
        }

      }
      for (int i = 0; i < paramArray.Length; ++i)
      {
        paramArray[i] = null;
        valueArray[i] = null;
      }
      paramArray = null;
      valueArray = null;
      return retBool;
    }
    #endregion
    #endregion

    #region BOM特有の便利関数

    /// <summary>
    /// 甲のプロダクトコードがBOM 6のラインセンスに該当するかを判定する
    /// </summary>
    public static bool IsNowBomLicense(UInt32 productCode)
    {
      // Delegates to IsBom6License, so both methods currently accept the same product codes.
      return IsBom6License(productCode);
    }

    /// <summary>
    /// 甲のプロダクトコードがBOM 6のラインセンスに該当するかを判定する
    /// </summary>
    public static bool IsBom6License(UInt32 productCode)
    {
      bool isLicense = false;
      // Only the constants without a BOM5_ prefix are listed, so MXH_LICENSE_BASIC_REGULAR returns
      // true while MXH_LICENSE_BOM5_BASIC_REGULAR reaches default and returns false, as does any
      // unlisted value.
      switch (productCode)
      {
        case BomHelperWrap.MXH_LICENSE_BASIC_REGULAR:
        case BomHelperWrap.MXH_LICENSE_BASIC_EVALUATION:
        case BomHelperWrap.MXH_LICENSE_ORAOP_REGULAR:
        case BomHelperWrap.MXH_LICENSE_ORAOP_EVALUATION:
        case BomHelperWrap.MXH_LICENSE_WTSOP_REGULAR:
        case BomHelperWrap.MXH_LICENSE_WTSOP_EVALUATION:
        case BomHelperWrap.MXH_LICENSE_REPORTOP_REGULAR:
        case BomHelperWrap.MXH_LICENSE_REPORTOP_EVALUATION:
        case BomHelperWrap.MXH_LICENSE_SQLSERVER_REGULAR:
        case BomHelperWrap.MXH_LICENSE_SQLSERVER_EVALUATION:
        case BomHelperWrap.MXH_LICENSE_LINUX_REGULAR:
        case BomHelperWrap.MXH_LICENSE_LINUX_EVALUATION:
        case BomHelperWrap.MXH_LICENSE_VMWARE_REGULAR:
        case BomHelperWrap.MXH_LICENSE_VMWARE_EVALUATION:
        case BomHelperWrap.MXH_LICENSE_WILDCARD_REGULAR:
        case BomHelperWrap.MXH_LICENSE_WILDCARD_EVALUATION:
          
          isLicense = true;
          break;
        default:
          isLicense = false;
          break;
      }
      return isLicense;
    }

    #endregion
  }

}
