using System;
using System.Runtime;

namespace WelreTix
{
	public partial class Authorization
	{
		/// <summary>
		/// Static state is shared across the whole application domain.
		/// </summary>
		private static DateTime checkTime;
		private static string checkCode;
		internal static long counterA;
		internal static long counterB;
		internal static long counterC;
		internal static long counterD;
		internal static int checkState;
		internal static long counterE;
		/// <summary>
		/// Readonly static fields can be assigned only in this type's static initializer or static
		/// constructor.
		/// </summary>
		private static readonly string Declaration;
		private static readonly string[] codes;

		/// <summary>
		/// The licence check of the gated controls: it passes only when a registered code is
		/// among the licensed codes.
		/// </summary>
		public static bool iashdiadasbdnajsdhjaf( )
		{
			return checkCode != null && codes != null && Array.IndexOf( codes, checkCode ) >= 0;
		}
	}
}
