/*
 * Keeps a table from scan list names to integer indexes, plus a byte array of default-name flags
 * that ScanListName_Default reads and writes directly. Add returns Hashtable_EmptyNull for a null
 * or empty name and Hashtable_NameRepeat for a name already present. Otherwise it stores the name
 * and returns Hashtable_OK. NameHashtable has no initial table, so it must be assigned before
 * ContainsKey, Add or Remove is called.
 */
using System;
using System.Collections;

using WRFrqTool_WpfApp.ViewModels;
using RIS = WRFrqTool_WpfApp.Models.RadioInfo;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    [Serializable]
	public class RadioScanListHashtable_Model
	{
		public const int Hashtable_OK = 0;

		public const int Hashtable_EmptyNull = -1;

		public const int Hashtable_NameRepeat = -2;

		public const int Hashtable_Model_Err = -6;


		public const int Flag_OK = 0;

		public const int Flag_EmptyNull = -1;

		public const int Flag_DefaultNameRepeat = -2;

		public const int Flag_NoDefaultName = -3;

		public const int Flag_Contact_Err = -6;


		/// <summary>
		/// DefaultNameFlag信息
		/// </summary>
		public byte[] DefaultNameFlag;

		/// <summary>
		/// 经过整理后的hash表
		/// </summary>
		private Hashtable _NameHashtable;
		public Hashtable NameHashtable
		{
			get
			{
				return this._NameHashtable;
			}
			set
			{
				// Rejecting null here keeps the table non-null once it has been assigned.
				if (value == null)
				{
					throw new Exception("null ptr");
				}
				this._NameHashtable = value;
			}
		}

		/// <summary>
		/// 已使用的默认名称：即 DefaultNameFlag
		/// </summary>
		public byte[] ScanListName_Default
		{
			get { return DefaultNameFlag; }
			set { DefaultNameFlag = value; }
		}

		public bool ContainsKey(string name)
		{
			return NameHashtable.ContainsKey(name);
		}

		/// <summary>
		/// 添加名称：空名称返回 Hashtable_EmptyNull，重名返回 Hashtable_NameRepeat
		/// </summary>
		public int Add(string name, int index)
		{
			if (string.IsNullOrEmpty(name))
			{
				return Hashtable_EmptyNull;
			}
			if (NameHashtable.ContainsKey(name))
			{
				return Hashtable_NameRepeat;
			}
			NameHashtable.Add(name, index);
			return Hashtable_OK;
		}

		public int Remove(string name)
		{
			// Hashtable.Remove does nothing for a missing name, so the result is Hashtable_OK
			// whether or not the name was present.
			NameHashtable.Remove(name);
			return Hashtable_OK;
		}



	}
}
