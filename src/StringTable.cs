/*
 * Serves 353 fixed strings from one shared UTF-8 byte buffer, decoding each slice the first time
 * it is asked for and keeping the result. Every StringNNN accessor reads its own slot in cache.
 * Only when that slot is null does it call Decode with a hard-coded slot index, byte offset and
 * byte length. Decode converts that slice, stores it in the same slot and returns it. The slices
 * lie end to end from byte 0 to byte 5521, each offset being the previous offset plus the previous
 * length. Nothing here creates either static array, so both must be assigned before the first
 * accessor runs.
 */
using System;
using System.Runtime.InteropServices;

namespace ProcessMonitor
{
	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
	internal partial class StringTable
	{	
		/// <summary>
		/// Encoded text for every entry, packed back to back with no separators or terminators.
		/// Accessors address it only by offset and byte count, so it must hold at least 5522 bytes,
		/// since the last slice is 5504 + 18. Inserting or removing bytes anywhere shifts every
		/// later slice, and every later accessor's offset would then have to be rewritten to match.
		/// </summary>
		internal static byte[] data;
		/// <summary>
		/// Memo of decoded strings, one slot per accessor, indexed by the accessor's number. A null
		/// slot means that entry has not been decoded yet. The array needs at least 353 elements
		/// (slots 0 through 352), otherwise the higher accessors throw IndexOutOfRangeException on
		/// their first read. If this array is replaced by a fresh all-null one, every entry decodes
		/// again on its next request.
		/// </summary>
		internal static string[] cache;

		/// <summary>
		/// Turns length bytes of data starting at offset into a string, stores it in slot index and
		/// returns it. The slot and the byte range are independent arguments, so a call that pairs
		/// a slot with the wrong range caches the wrong text under that slot. Each accessor here
		/// passes its own number as index. Decode reads data only on a cache miss, so swapping data
		/// after a slot is filled leaves that slot holding the old text.
		/// </summary>
		private static string Decode(int index, int offset, int length)
		{
			// Length counts bytes, not characters, so a slice containing multi-byte UTF-8
			// sequences yields a shorter string. Encoding.UTF8 replaces malformed sequences with
			// U+FFFD rather than throwing. A range running past the end of data raises
			// ArgumentOutOfRangeException, and a null data raises ArgumentNullException, in both
			// cases before anything is cached.
			System.String text = System.Text.Encoding.UTF8.GetString(StringTable.data, offset, length);
			// Storing the result before returning it is what lets later calls skip decoding. There
			// is no lock: if two threads miss on the same slot at once, both decode and both
			// write, and since both decode the same bytes the slot holds equal text either way.
			StringTable.cache[index] = text;
			// Hands back the instance just stored, so this first call and the cache hits that
			// follow yield the same text.
			return text;
		}

		/// <summary>
		/// Every accessor follows one pattern. The ?? operator returns the slot when it is non-null
		/// and otherwise evaluates the Decode call, so each slice is converted at most once per
		/// slot when calls are not concurrent.
		/// </summary>
		public static string String000()
		{
		    // The first slice covers bytes 0 through 19 (offset 0, length 20). The next accessor
		    // starts at 20 = 0 + 20, and every following offset is derived the same way from its
		    // predecessor.
		    return StringTable.cache[0] ?? StringTable.Decode(0, 0, 20);
		}
		public static string String001()
		{
		    // Offset 20 follows from 0 + 20. This 17-byte slice ends at byte 36, so String002
		    // starts at 37.
		    return StringTable.cache[1] ?? StringTable.Decode(1, 20, 17);
		}
		public static string String002()
		{
		    // 37 = 20 + 17. The 16 bytes run through byte 52.
		    return StringTable.cache[2] ?? StringTable.Decode(2, 37, 16);
		}
		public static string String003()
		{
		    // 53 = 37 + 16. This is a short 6-byte slice ending at 58, which puts String004 at 59.
		    return StringTable.cache[3] ?? StringTable.Decode(3, 53, 6);
		}
		public static string String004()
		{
		    return StringTable.cache[4] ?? StringTable.Decode(4, 59, 14);
		}
		public static string String005()
		{
		    return StringTable.cache[5] ?? StringTable.Decode(5, 73, 19);
		}
		public static string String006()
		{
		    return StringTable.cache[6] ?? StringTable.Decode(6, 92, 23);
		}
		public static string String007()
		{
		    // A single-byte slice at 115 = 92 + 23. One byte decodes to exactly one character, and
		    // a lone byte at 0x80 or above comes back as U+FFFD.
		    return StringTable.cache[7] ?? StringTable.Decode(7, 115, 1);
		}
		public static string String008()
		{
		    // 116 = 115 + 1, since the one-byte slice before it advances the offset by just one.
		    return StringTable.cache[8] ?? StringTable.Decode(8, 116, 21);
		}
		public static string String009()
		{
		    return StringTable.cache[9] ?? StringTable.Decode(9, 137, 20);
		}
		public static string String010()
		{
		    // 157 = 137 + 20. Calling this accessor fills only slot 10, and neighbouring slots
		    // stay null until their own accessors run.
		    return StringTable.cache[10] ?? StringTable.Decode(10, 157, 21);
		}
		public static string String011()
		{
		    return StringTable.cache[11] ?? StringTable.Decode(11, 178, 22);
		}
		public static string String012()
		{
		    return StringTable.cache[12] ?? StringTable.Decode(12, 200, 13);
		}
		public static string String013()
		{
		    return StringTable.cache[13] ?? StringTable.Decode(13, 213, 13);
		}
		public static string String014()
		{
		    return StringTable.cache[14] ?? StringTable.Decode(14, 226, 22);
		}
		public static string String015()
		{
		    return StringTable.cache[15] ?? StringTable.Decode(15, 248, 17);
		}
		public static string String016()
		{
		    return StringTable.cache[16] ?? StringTable.Decode(16, 265, 15);
		}
		public static string String017()
		{
		    return StringTable.cache[17] ?? StringTable.Decode(17, 280, 22);
		}
		public static string String018()
		{
		    return StringTable.cache[18] ?? StringTable.Decode(18, 302, 20);
		}
		public static string String019()
		{
		    return StringTable.cache[19] ?? StringTable.Decode(19, 322, 20);
		}
		public static string String020()
		{
		    return StringTable.cache[20] ?? StringTable.Decode(20, 342, 19);
		}
		public static string String021()
		{
		    // A two-byte slice at 361 = 342 + 19. Those two bytes may be two ASCII characters or
		    // one two-byte UTF-8 character, so the resulting string has length 1 or 2.
		    return StringTable.cache[21] ?? StringTable.Decode(21, 361, 2);
		}
		public static string String022()
		{
		    // 363 = 361 + 2. These 4 bytes end at 366, and String023 begins at 367.
		    return StringTable.cache[22] ?? StringTable.Decode(22, 363, 4);
		}
		public static string String023()
		{
		    return StringTable.cache[23] ?? StringTable.Decode(23, 367, 13);
		}
		public static string String024()
		{
		    return StringTable.cache[24] ?? StringTable.Decode(24, 380, 17);
		}
		public static string String025()
		{
		    return StringTable.cache[25] ?? StringTable.Decode(25, 397, 18);
		}
		public static string String026()
		{
		    return StringTable.cache[26] ?? StringTable.Decode(26, 415, 18);
		}
		public static string String027()
		{
		    return StringTable.cache[27] ?? StringTable.Decode(27, 433, 16);
		}
		public static string String028()
		{
		    return StringTable.cache[28] ?? StringTable.Decode(28, 449, 23);
		}
		public static string String029()
		{
		    return StringTable.cache[29] ?? StringTable.Decode(29, 472, 15);
		}
		public static string String030()
		{
		    return StringTable.cache[30] ?? StringTable.Decode(30, 487, 12);
		}
		public static string String031()
		{
		    return StringTable.cache[31] ?? StringTable.Decode(31, 499, 18);
		}
		public static string String032()
		{
		    return StringTable.cache[32] ?? StringTable.Decode(32, 517, 18);
		}
		public static string String033()
		{
		    return StringTable.cache[33] ?? StringTable.Decode(33, 535, 24);
		}
		public static string String034()
		{
		    return StringTable.cache[34] ?? StringTable.Decode(34, 559, 18);
		}
		public static string String035()
		{
		    // A 49-byte slice covering 577 through 625, where 577 = 559 + 18. It is far longer
		    // than its neighbours, and the next slice starts at 626.
		    return StringTable.cache[35] ?? StringTable.Decode(35, 577, 49);
		}
		public static string String036()
		{
		    // 626 = 577 + 49, which confirms that the long slice before it neither overlaps this
		    // one nor leaves a gap.
		    return StringTable.cache[36] ?? StringTable.Decode(36, 626, 17);
		}
		public static string String037()
		{
		    return StringTable.cache[37] ?? StringTable.Decode(37, 643, 14);
		}
		public static string String038()
		{
		    return StringTable.cache[38] ?? StringTable.Decode(38, 657, 16);
		}
		public static string String039()
		{
		    return StringTable.cache[39] ?? StringTable.Decode(39, 673, 11);
		}
		public static string String040()
		{
		    return StringTable.cache[40] ?? StringTable.Decode(40, 684, 16);
		}
		public static string String041()
		{
		    // A single byte at 700 = 684 + 16.
		    return StringTable.cache[41] ?? StringTable.Decode(41, 700, 1);
		}
		public static string String042()
		{
		    // 701 = 700 + 1. These 27 bytes run through 727.
		    return StringTable.cache[42] ?? StringTable.Decode(42, 701, 27);
		}
		public static string String043()
		{
		    // Another single byte, at 728 = 701 + 27. String044 follows at 729.
		    return StringTable.cache[43] ?? StringTable.Decode(43, 728, 1);
		}
		public static string String044()
		{
		    return StringTable.cache[44] ?? StringTable.Decode(44, 729, 12);
		}
		public static string String045()
		{
		    return StringTable.cache[45] ?? StringTable.Decode(45, 741, 18);
		}
		public static string String046()
		{
		    return StringTable.cache[46] ?? StringTable.Decode(46, 759, 25);
		}
		public static string String047()
		{
		    return StringTable.cache[47] ?? StringTable.Decode(47, 784, 12);
		}
		public static string String048()
		{
		    return StringTable.cache[48] ?? StringTable.Decode(48, 796, 24);
		}
		public static string String049()
		{
		    // A single byte at 820 = 796 + 24.
		    return StringTable.cache[49] ?? StringTable.Decode(49, 820, 1);
		}
		public static string String050()
		{
		    // A zero-length slice at 821. GetString with a count of 0 returns a non-null string,
		    // so the slot is filled on the first call and later calls skip Decode as usual.
		    return StringTable.cache[50] ?? StringTable.Decode(50, 821, 0);
		}
		public static string String051()
		{
		    // Starts at 821, the same offset as String050, because 821 + 0 = 821. The two ranges
		    // do not overlap since the previous one is empty. These 23 bytes end at 843.
		    return StringTable.cache[51] ?? StringTable.Decode(51, 821, 23);
		}
		public static string String052()
		{
		    // 844 = 821 + 23.
		    return StringTable.cache[52] ?? StringTable.Decode(52, 844, 4);
		}
		public static string String053()
		{
		    // A single byte at 848 = 844 + 4.
		    return StringTable.cache[53] ?? StringTable.Decode(53, 848, 1);
		}
		public static string String054()
		{
		    return StringTable.cache[54] ?? StringTable.Decode(54, 849, 23);
		}
		public static string String055()
		{
		    return StringTable.cache[55] ?? StringTable.Decode(55, 872, 23);
		}
		public static string String056()
		{
		    return StringTable.cache[56] ?? StringTable.Decode(56, 895, 8);
		}
		public static string String057()
		{
		    return StringTable.cache[57] ?? StringTable.Decode(57, 903, 12);
		}
		public static string String058()
		{
		    return StringTable.cache[58] ?? StringTable.Decode(58, 915, 17);
		}
		public static string String059()
		{
		    return StringTable.cache[59] ?? StringTable.Decode(59, 932, 17);
		}
		public static string String060()
		{
		    return StringTable.cache[60] ?? StringTable.Decode(60, 949, 23);
		}
		public static string String061()
		{
		    return StringTable.cache[61] ?? StringTable.Decode(61, 972, 17);
		}
		public static string String062()
		{
		    return StringTable.cache[62] ?? StringTable.Decode(62, 989, 10);
		}
		public static string String063()
		{
		    return StringTable.cache[63] ?? StringTable.Decode(63, 999, 23);
		}
		public static string String064()
		{
		    // 1022 = 999 + 23. The 11-byte slice ends at 1032, and String065 starts at 1033.
		    return StringTable.cache[64] ?? StringTable.Decode(64, 1022, 11);
		}
		public static string String065()
		{
		    return StringTable.cache[65] ?? StringTable.Decode(65, 1033, 10);
		}
		public static string String066()
		{
		    return StringTable.cache[66] ?? StringTable.Decode(66, 1043, 19);
		}
		public static string String067()
		{
		    return StringTable.cache[67] ?? StringTable.Decode(67, 1062, 18);
		}
		public static string String068()
		{
		    return StringTable.cache[68] ?? StringTable.Decode(68, 1080, 23);
		}
		public static string String069()
		{
		    return StringTable.cache[69] ?? StringTable.Decode(69, 1103, 15);
		}
		public static string String070()
		{
		    return StringTable.cache[70] ?? StringTable.Decode(70, 1118, 11);
		}
		public static string String071()
		{
		    return StringTable.cache[71] ?? StringTable.Decode(71, 1129, 14);
		}
		public static string String072()
		{
		    return StringTable.cache[72] ?? StringTable.Decode(72, 1143, 18);
		}
		public static string String073()
		{
		    return StringTable.cache[73] ?? StringTable.Decode(73, 1161, 15);
		}
		public static string String074()
		{
		    return StringTable.cache[74] ?? StringTable.Decode(74, 1176, 23);
		}
		public static string String075()
		{
		    return StringTable.cache[75] ?? StringTable.Decode(75, 1199, 17);
		}
		public static string String076()
		{
		    return StringTable.cache[76] ?? StringTable.Decode(76, 1216, 22);
		}
		public static string String077()
		{
		    return StringTable.cache[77] ?? StringTable.Decode(77, 1238, 16);
		}
		public static string String078()
		{
		    // A 26-byte slice at 1254 = 1238 + 16, ending at 1279.
		    return StringTable.cache[78] ?? StringTable.Decode(78, 1254, 26);
		}
		public static string String079()
		{
		    return StringTable.cache[79] ?? StringTable.Decode(79, 1280, 13);
		}
		public static string String080()
		{
		    return StringTable.cache[80] ?? StringTable.Decode(80, 1293, 20);
		}
		public static string String081()
		{
		    return StringTable.cache[81] ?? StringTable.Decode(81, 1313, 23);
		}
		public static string String082()
		{
		    return StringTable.cache[82] ?? StringTable.Decode(82, 1336, 21);
		}
		public static string String083()
		{
		    return StringTable.cache[83] ?? StringTable.Decode(83, 1357, 17);
		}
		public static string String084()
		{
		    return StringTable.cache[84] ?? StringTable.Decode(84, 1374, 14);
		}
		public static string String085()
		{
		    return StringTable.cache[85] ?? StringTable.Decode(85, 1388, 22);
		}
		public static string String086()
		{
		    return StringTable.cache[86] ?? StringTable.Decode(86, 1410, 16);
		}
		public static string String087()
		{
		    return StringTable.cache[87] ?? StringTable.Decode(87, 1426, 10);
		}
		public static string String088()
		{
		    // 6 bytes at 1436 = 1426 + 10.
		    return StringTable.cache[88] ?? StringTable.Decode(88, 1436, 6);
		}
		public static string String089()
		{
		    return StringTable.cache[89] ?? StringTable.Decode(89, 1442, 9);
		}
		public static string String090()
		{
		    return StringTable.cache[90] ?? StringTable.Decode(90, 1451, 11);
		}
		public static string String091()
		{
		    return StringTable.cache[91] ?? StringTable.Decode(91, 1462, 8);
		}
		public static string String092()
		{
		    return StringTable.cache[92] ?? StringTable.Decode(92, 1470, 8);
		}
		public static string String093()
		{
		    return StringTable.cache[93] ?? StringTable.Decode(93, 1478, 8);
		}
		public static string String094()
		{
		    return StringTable.cache[94] ?? StringTable.Decode(94, 1486, 9);
		}
		public static string String095()
		{
		    // 5 bytes at 1495 = 1486 + 9. This follows a run of three 8-byte slices at 1462, 1470
		    // and 1478.
		    return StringTable.cache[95] ?? StringTable.Decode(95, 1495, 5);
		}
		public static string String096()
		{
		    return StringTable.cache[96] ?? StringTable.Decode(96, 1500, 4);
		}
		public static string String097()
		{
		    // 3 bytes at 1504 = 1500 + 4. Three bytes may form one three-byte UTF-8 character, so
		    // the decoded length can be anything from 1 to 3.
		    return StringTable.cache[97] ?? StringTable.Decode(97, 1504, 3);
		}
		public static string String098()
		{
		    return StringTable.cache[98] ?? StringTable.Decode(98, 1507, 12);
		}
		public static string String099()
		{
		    // 1519 = 1507 + 12, a 3-byte slice.
		    return StringTable.cache[99] ?? StringTable.Decode(99, 1519, 3);
		}
		public static string String100()
		{
		    // The slot number gains a third digit here, and method name, cache index and Decode
		    // index all stay equal at 100. The offset is 1522 = 1519 + 3.
		    return StringTable.cache[100] ?? StringTable.Decode(100, 1522, 14);
		}
		public static string String101()
		{
		    return StringTable.cache[101] ?? StringTable.Decode(101, 1536, 10);
		}
		public static string String102()
		{
		    return StringTable.cache[102] ?? StringTable.Decode(102, 1546, 21);
		}
		public static string String103()
		{
		    return StringTable.cache[103] ?? StringTable.Decode(103, 1567, 8);
		}
		public static string String104()
		{
		    return StringTable.cache[104] ?? StringTable.Decode(104, 1575, 22);
		}
		public static string String105()
		{
		    // 3 bytes at 1597 = 1575 + 22.
		    return StringTable.cache[105] ?? StringTable.Decode(105, 1597, 3);
		}
		public static string String106()
		{
		    return StringTable.cache[106] ?? StringTable.Decode(106, 1600, 14);
		}
		public static string String107()
		{
		    return StringTable.cache[107] ?? StringTable.Decode(107, 1614, 19);
		}
		public static string String108()
		{
		    return StringTable.cache[108] ?? StringTable.Decode(108, 1633, 20);
		}
		public static string String109()
		{
		    return StringTable.cache[109] ?? StringTable.Decode(109, 1653, 22);
		}
		public static string String110()
		{
		    return StringTable.cache[110] ?? StringTable.Decode(110, 1675, 17);
		}
		public static string String111()
		{
		    return StringTable.cache[111] ?? StringTable.Decode(111, 1692, 20);
		}
		public static string String112()
		{
		    return StringTable.cache[112] ?? StringTable.Decode(112, 1712, 26);
		}
		public static string String113()
		{
		    return StringTable.cache[113] ?? StringTable.Decode(113, 1738, 10);
		}
		public static string String114()
		{
		    return StringTable.cache[114] ?? StringTable.Decode(114, 1748, 4);
		}
		public static string String115()
		{
		    return StringTable.cache[115] ?? StringTable.Decode(115, 1752, 18);
		}
		public static string String116()
		{
		    return StringTable.cache[116] ?? StringTable.Decode(116, 1770, 13);
		}
		public static string String117()
		{
		    return StringTable.cache[117] ?? StringTable.Decode(117, 1783, 11);
		}
		public static string String118()
		{
		    return StringTable.cache[118] ?? StringTable.Decode(118, 1794, 14);
		}
		public static string String119()
		{
		    return StringTable.cache[119] ?? StringTable.Decode(119, 1808, 15);
		}
		public static string String120()
		{
		    return StringTable.cache[120] ?? StringTable.Decode(120, 1823, 23);
		}
		public static string String121()
		{
		    // The first of three consecutive 2-byte slices, at 1846 = 1823 + 23.
		    return StringTable.cache[121] ?? StringTable.Decode(121, 1846, 2);
		}
		public static string String122()
		{
		    // 1848 = 1846 + 2.
		    return StringTable.cache[122] ?? StringTable.Decode(122, 1848, 2);
		}
		public static string String123()
		{
		    // 1850 = 1848 + 2.
		    return StringTable.cache[123] ?? StringTable.Decode(123, 1850, 2);
		}
		public static string String124()
		{
		    // 1852 = 1850 + 2, closing the run of 2-byte slices.
		    return StringTable.cache[124] ?? StringTable.Decode(124, 1852, 9);
		}
		public static string String125()
		{
		    return StringTable.cache[125] ?? StringTable.Decode(125, 1861, 12);
		}
		public static string String126()
		{
		    return StringTable.cache[126] ?? StringTable.Decode(126, 1873, 13);
		}
		public static string String127()
		{
		    return StringTable.cache[127] ?? StringTable.Decode(127, 1886, 12);
		}
		public static string String128()
		{
		    return StringTable.cache[128] ?? StringTable.Decode(128, 1898, 11);
		}
		public static string String129()
		{
		    return StringTable.cache[129] ?? StringTable.Decode(129, 1909, 8);
		}
		public static string String130()
		{
		    return StringTable.cache[130] ?? StringTable.Decode(130, 1917, 7);
		}
		public static string String131()
		{
		    return StringTable.cache[131] ?? StringTable.Decode(131, 1924, 10);
		}
		public static string String132()
		{
		    return StringTable.cache[132] ?? StringTable.Decode(132, 1934, 9);
		}
		public static string String133()
		{
		    return StringTable.cache[133] ?? StringTable.Decode(133, 1943, 13);
		}
		public static string String134()
		{
		    return StringTable.cache[134] ?? StringTable.Decode(134, 1956, 11);
		}
		public static string String135()
		{
		    return StringTable.cache[135] ?? StringTable.Decode(135, 1967, 10);
		}
		public static string String136()
		{
		    return StringTable.cache[136] ?? StringTable.Decode(136, 1977, 13);
		}
		public static string String137()
		{
		    return StringTable.cache[137] ?? StringTable.Decode(137, 1990, 11);
		}
		public static string String138()
		{
		    return StringTable.cache[138] ?? StringTable.Decode(138, 2001, 10);
		}
		public static string String139()
		{
		    return StringTable.cache[139] ?? StringTable.Decode(139, 2011, 11);
		}
		public static string String140()
		{
		    return StringTable.cache[140] ?? StringTable.Decode(140, 2022, 6);
		}
		public static string String141()
		{
		    // 3 bytes at 2028 = 2022 + 6.
		    return StringTable.cache[141] ?? StringTable.Decode(141, 2028, 3);
		}
		public static string String142()
		{
		    // 2031 = 2028 + 3.
		    return StringTable.cache[142] ?? StringTable.Decode(142, 2031, 3);
		}
		public static string String143()
		{
		    return StringTable.cache[143] ?? StringTable.Decode(143, 2034, 4);
		}
		public static string String144()
		{
		    return StringTable.cache[144] ?? StringTable.Decode(144, 2038, 11);
		}
		public static string String145()
		{
		    return StringTable.cache[145] ?? StringTable.Decode(145, 2049, 6);
		}
		public static string String146()
		{
		    return StringTable.cache[146] ?? StringTable.Decode(146, 2055, 12);
		}
		public static string String147()
		{
		    return StringTable.cache[147] ?? StringTable.Decode(147, 2067, 16);
		}
		public static string String148()
		{
		    return StringTable.cache[148] ?? StringTable.Decode(148, 2083, 10);
		}
		public static string String149()
		{
		    return StringTable.cache[149] ?? StringTable.Decode(149, 2093, 8);
		}
		public static string String150()
		{
		    return StringTable.cache[150] ?? StringTable.Decode(150, 2101, 9);
		}
		public static string String151()
		{
		    return StringTable.cache[151] ?? StringTable.Decode(151, 2110, 9);
		}
		public static string String152()
		{
		    // Part of a run of four 9-byte slices at 2101, 2110, 2119 and 2128. This one is 2119 =
		    // 2110 + 9.
		    return StringTable.cache[152] ?? StringTable.Decode(152, 2119, 9);
		}
		public static string String153()
		{
		    return StringTable.cache[153] ?? StringTable.Decode(153, 2128, 9);
		}
		public static string String154()
		{
		    return StringTable.cache[154] ?? StringTable.Decode(154, 2137, 18);
		}
		public static string String155()
		{
		    return StringTable.cache[155] ?? StringTable.Decode(155, 2155, 8);
		}
		public static string String156()
		{
		    return StringTable.cache[156] ?? StringTable.Decode(156, 2163, 16);
		}
		public static string String157()
		{
		    return StringTable.cache[157] ?? StringTable.Decode(157, 2179, 12);
		}
		public static string String158()
		{
		    return StringTable.cache[158] ?? StringTable.Decode(158, 2191, 18);
		}
		public static string String159()
		{
		    return StringTable.cache[159] ?? StringTable.Decode(159, 2209, 13);
		}
		public static string String160()
		{
		    return StringTable.cache[160] ?? StringTable.Decode(160, 2222, 12);
		}
		public static string String161()
		{
		    return StringTable.cache[161] ?? StringTable.Decode(161, 2234, 12);
		}
		public static string String162()
		{
		    return StringTable.cache[162] ?? StringTable.Decode(162, 2246, 18);
		}
		public static string String163()
		{
		    return StringTable.cache[163] ?? StringTable.Decode(163, 2264, 12);
		}
		public static string String164()
		{
		    return StringTable.cache[164] ?? StringTable.Decode(164, 2276, 18);
		}
		public static string String165()
		{
		    return StringTable.cache[165] ?? StringTable.Decode(165, 2294, 10);
		}
		public static string String166()
		{
		    return StringTable.cache[166] ?? StringTable.Decode(166, 2304, 14);
		}
		public static string String167()
		{
		    return StringTable.cache[167] ?? StringTable.Decode(167, 2318, 12);
		}
		public static string String168()
		{
		    return StringTable.cache[168] ?? StringTable.Decode(168, 2330, 13);
		}
		public static string String169()
		{
		    return StringTable.cache[169] ?? StringTable.Decode(169, 2343, 12);
		}
		public static string String170()
		{
		    return StringTable.cache[170] ?? StringTable.Decode(170, 2355, 16);
		}
		public static string String171()
		{
		    return StringTable.cache[171] ?? StringTable.Decode(171, 2371, 12);
		}
		public static string String172()
		{
		    // 5 bytes at 2383 = 2371 + 12.
		    return StringTable.cache[172] ?? StringTable.Decode(172, 2383, 5);
		}
		public static string String173()
		{
		    return StringTable.cache[173] ?? StringTable.Decode(173, 2388, 13);
		}
		public static string String174()
		{
		    return StringTable.cache[174] ?? StringTable.Decode(174, 2401, 13);
		}
		public static string String175()
		{
		    return StringTable.cache[175] ?? StringTable.Decode(175, 2414, 13);
		}
		public static string String176()
		{
		    return StringTable.cache[176] ?? StringTable.Decode(176, 2427, 15);
		}
		public static string String177()
		{
		    return StringTable.cache[177] ?? StringTable.Decode(177, 2442, 15);
		}
		public static string String178()
		{
		    return StringTable.cache[178] ?? StringTable.Decode(178, 2457, 21);
		}
		public static string String179()
		{
		    return StringTable.cache[179] ?? StringTable.Decode(179, 2478, 11);
		}
		public static string String180()
		{
		    return StringTable.cache[180] ?? StringTable.Decode(180, 2489, 6);
		}
		public static string String181()
		{
		    return StringTable.cache[181] ?? StringTable.Decode(181, 2495, 18);
		}
		public static string String182()
		{
		    return StringTable.cache[182] ?? StringTable.Decode(182, 2513, 10);
		}
		public static string String183()
		{
		    return StringTable.cache[183] ?? StringTable.Decode(183, 2523, 12);
		}
		public static string String184()
		{
		    return StringTable.cache[184] ?? StringTable.Decode(184, 2535, 11);
		}
		public static string String185()
		{
		    return StringTable.cache[185] ?? StringTable.Decode(185, 2546, 12);
		}
		public static string String186()
		{
		    return StringTable.cache[186] ?? StringTable.Decode(186, 2558, 14);
		}
		public static string String187()
		{
		    return StringTable.cache[187] ?? StringTable.Decode(187, 2572, 12);
		}
		public static string String188()
		{
		    return StringTable.cache[188] ?? StringTable.Decode(188, 2584, 15);
		}
		public static string String189()
		{
		    return StringTable.cache[189] ?? StringTable.Decode(189, 2599, 12);
		}
		public static string String190()
		{
		    return StringTable.cache[190] ?? StringTable.Decode(190, 2611, 9);
		}
		public static string String191()
		{
		    return StringTable.cache[191] ?? StringTable.Decode(191, 2620, 14);
		}
		public static string String192()
		{
		    return StringTable.cache[192] ?? StringTable.Decode(192, 2634, 17);
		}
		public static string String193()
		{
		    return StringTable.cache[193] ?? StringTable.Decode(193, 2651, 12);
		}
		public static string String194()
		{
		    return StringTable.cache[194] ?? StringTable.Decode(194, 2663, 12);
		}
		public static string String195()
		{
		    // 4 bytes at 2675 = 2663 + 12.
		    return StringTable.cache[195] ?? StringTable.Decode(195, 2675, 4);
		}
		public static string String196()
		{
		    return StringTable.cache[196] ?? StringTable.Decode(196, 2679, 12);
		}
		public static string String197()
		{
		    return StringTable.cache[197] ?? StringTable.Decode(197, 2691, 7);
		}
		public static string String198()
		{
		    return StringTable.cache[198] ?? StringTable.Decode(198, 2698, 6);
		}
		public static string String199()
		{
		    return StringTable.cache[199] ?? StringTable.Decode(199, 2704, 9);
		}
		public static string String200()
		{
		    return StringTable.cache[200] ?? StringTable.Decode(200, 2713, 15);
		}
		public static string String201()
		{
		    return StringTable.cache[201] ?? StringTable.Decode(201, 2728, 11);
		}
		public static string String202()
		{
		    return StringTable.cache[202] ?? StringTable.Decode(202, 2739, 18);
		}
		public static string String203()
		{
		    return StringTable.cache[203] ?? StringTable.Decode(203, 2757, 14);
		}
		public static string String204()
		{
		    return StringTable.cache[204] ?? StringTable.Decode(204, 2771, 6);
		}
		public static string String205()
		{
		    return StringTable.cache[205] ?? StringTable.Decode(205, 2777, 7);
		}
		public static string String206()
		{
		    return StringTable.cache[206] ?? StringTable.Decode(206, 2784, 12);
		}
		public static string String207()
		{
		    return StringTable.cache[207] ?? StringTable.Decode(207, 2796, 12);
		}
		public static string String208()
		{
		    return StringTable.cache[208] ?? StringTable.Decode(208, 2808, 6);
		}
		public static string String209()
		{
		    return StringTable.cache[209] ?? StringTable.Decode(209, 2814, 9);
		}
		public static string String210()
		{
		    return StringTable.cache[210] ?? StringTable.Decode(210, 2823, 6);
		}
		public static string String211()
		{
		    return StringTable.cache[211] ?? StringTable.Decode(211, 2829, 18);
		}
		public static string String212()
		{
		    return StringTable.cache[212] ?? StringTable.Decode(212, 2847, 16);
		}
		public static string String213()
		{
		    return StringTable.cache[213] ?? StringTable.Decode(213, 2863, 12);
		}
		public static string String214()
		{
		    return StringTable.cache[214] ?? StringTable.Decode(214, 2875, 15);
		}
		public static string String215()
		{
		    return StringTable.cache[215] ?? StringTable.Decode(215, 2890, 12);
		}
		public static string String216()
		{
		    return StringTable.cache[216] ?? StringTable.Decode(216, 2902, 19);
		}
		public static string String217()
		{
		    return StringTable.cache[217] ?? StringTable.Decode(217, 2921, 15);
		}
		public static string String218()
		{
		    return StringTable.cache[218] ?? StringTable.Decode(218, 2936, 12);
		}
		public static string String219()
		{
		    return StringTable.cache[219] ?? StringTable.Decode(219, 2948, 11);
		}
		public static string String220()
		{
		    return StringTable.cache[220] ?? StringTable.Decode(220, 2959, 12);
		}
		public static string String221()
		{
		    return StringTable.cache[221] ?? StringTable.Decode(221, 2971, 8);
		}
		public static string String222()
		{
		    return StringTable.cache[222] ?? StringTable.Decode(222, 2979, 6);
		}
		public static string String223()
		{
		    return StringTable.cache[223] ?? StringTable.Decode(223, 2985, 14);
		}
		public static string String224()
		{
		    return StringTable.cache[224] ?? StringTable.Decode(224, 2999, 12);
		}
		public static string String225()
		{
		    return StringTable.cache[225] ?? StringTable.Decode(225, 3011, 12);
		}
		public static string String226()
		{
		    return StringTable.cache[226] ?? StringTable.Decode(226, 3023, 13);
		}
		public static string String227()
		{
		    return StringTable.cache[227] ?? StringTable.Decode(227, 3036, 12);
		}
		public static string String228()
		{
		    return StringTable.cache[228] ?? StringTable.Decode(228, 3048, 8);
		}
		public static string String229()
		{
		    // A 63-byte slice covering 3056 through 3118, where 3056 = 3048 + 8.
		    return StringTable.cache[229] ?? StringTable.Decode(229, 3056, 63);
		}
		public static string String230()
		{
		    // 3119 = 3056 + 63.
		    return StringTable.cache[230] ?? StringTable.Decode(230, 3119, 21);
		}
		public static string String231()
		{
		    return StringTable.cache[231] ?? StringTable.Decode(231, 3140, 7);
		}
		public static string String232()
		{
		    return StringTable.cache[232] ?? StringTable.Decode(232, 3147, 21);
		}
		public static string String233()
		{
		    return StringTable.cache[233] ?? StringTable.Decode(233, 3168, 4);
		}
		public static string String234()
		{
		    return StringTable.cache[234] ?? StringTable.Decode(234, 3172, 22);
		}
		public static string String235()
		{
		    return StringTable.cache[235] ?? StringTable.Decode(235, 3194, 26);
		}
		public static string String236()
		{
		    return StringTable.cache[236] ?? StringTable.Decode(236, 3220, 28);
		}
		public static string String237()
		{
		    return StringTable.cache[237] ?? StringTable.Decode(237, 3248, 29);
		}
		public static string String238()
		{
		    // 35 bytes at 3277 = 3248 + 29, ending at 3311.
		    return StringTable.cache[238] ?? StringTable.Decode(238, 3277, 35);
		}
		public static string String239()
		{
		    return StringTable.cache[239] ?? StringTable.Decode(239, 3312, 29);
		}
		public static string String240()
		{
		    return StringTable.cache[240] ?? StringTable.Decode(240, 3341, 32);
		}
		public static string String241()
		{
		    return StringTable.cache[241] ?? StringTable.Decode(241, 3373, 7);
		}
		public static string String242()
		{
		    return StringTable.cache[242] ?? StringTable.Decode(242, 3380, 13);
		}
		public static string String243()
		{
		    return StringTable.cache[243] ?? StringTable.Decode(243, 3393, 6);
		}
		public static string String244()
		{
		    return StringTable.cache[244] ?? StringTable.Decode(244, 3399, 13);
		}
		public static string String245()
		{
		    return StringTable.cache[245] ?? StringTable.Decode(245, 3412, 14);
		}
		public static string String246()
		{
		    return StringTable.cache[246] ?? StringTable.Decode(246, 3426, 6);
		}
		public static string String247()
		{
		    return StringTable.cache[247] ?? StringTable.Decode(247, 3432, 22);
		}
		public static string String248()
		{
		    return StringTable.cache[248] ?? StringTable.Decode(248, 3454, 17);
		}
		public static string String249()
		{
		    return StringTable.cache[249] ?? StringTable.Decode(249, 3471, 12);
		}
		public static string String250()
		{
		    return StringTable.cache[250] ?? StringTable.Decode(250, 3483, 9);
		}
		public static string String251()
		{
		    return StringTable.cache[251] ?? StringTable.Decode(251, 3492, 6);
		}
		public static string String252()
		{
		    return StringTable.cache[252] ?? StringTable.Decode(252, 3498, 13);
		}
		public static string String253()
		{
		    return StringTable.cache[253] ?? StringTable.Decode(253, 3511, 19);
		}
		public static string String254()
		{
		    return StringTable.cache[254] ?? StringTable.Decode(254, 3530, 12);
		}
		public static string String255()
		{
		    return StringTable.cache[255] ?? StringTable.Decode(255, 3542, 14);
		}
		public static string String256()
		{
		    return StringTable.cache[256] ?? StringTable.Decode(256, 3556, 15);
		}
		public static string String257()
		{
		    return StringTable.cache[257] ?? StringTable.Decode(257, 3571, 15);
		}
		public static string String258()
		{
		    return StringTable.cache[258] ?? StringTable.Decode(258, 3586, 7);
		}
		public static string String259()
		{
		    return StringTable.cache[259] ?? StringTable.Decode(259, 3593, 6);
		}
		public static string String260()
		{
		    return StringTable.cache[260] ?? StringTable.Decode(260, 3599, 9);
		}
		public static string String261()
		{
		    return StringTable.cache[261] ?? StringTable.Decode(261, 3608, 6);
		}
		public static string String262()
		{
		    return StringTable.cache[262] ?? StringTable.Decode(262, 3614, 16);
		}
		public static string String263()
		{
		    return StringTable.cache[263] ?? StringTable.Decode(263, 3630, 21);
		}
		public static string String264()
		{
		    return StringTable.cache[264] ?? StringTable.Decode(264, 3651, 6);
		}
		public static string String265()
		{
		    // 27 bytes at 3657 = 3651 + 6.
		    return StringTable.cache[265] ?? StringTable.Decode(265, 3657, 27);
		}
		public static string String266()
		{
		    return StringTable.cache[266] ?? StringTable.Decode(266, 3684, 12);
		}
		public static string String267()
		{
		    return StringTable.cache[267] ?? StringTable.Decode(267, 3696, 17);
		}
		public static string String268()
		{
		    return StringTable.cache[268] ?? StringTable.Decode(268, 3713, 18);
		}
		public static string String269()
		{
		    return StringTable.cache[269] ?? StringTable.Decode(269, 3731, 10);
		}
		public static string String270()
		{
		    return StringTable.cache[270] ?? StringTable.Decode(270, 3741, 19);
		}
		public static string String271()
		{
		    return StringTable.cache[271] ?? StringTable.Decode(271, 3760, 21);
		}
		public static string String272()
		{
		    return StringTable.cache[272] ?? StringTable.Decode(272, 3781, 5);
		}
		public static string String273()
		{
		    return StringTable.cache[273] ?? StringTable.Decode(273, 3786, 7);
		}
		public static string String274()
		{
		    return StringTable.cache[274] ?? StringTable.Decode(274, 3793, 11);
		}
		public static string String275()
		{
		    return StringTable.cache[275] ?? StringTable.Decode(275, 3804, 18);
		}
		public static string String276()
		{
		    return StringTable.cache[276] ?? StringTable.Decode(276, 3822, 22);
		}
		public static string String277()
		{
		    return StringTable.cache[277] ?? StringTable.Decode(277, 3844, 9);
		}
		public static string String278()
		{
		    return StringTable.cache[278] ?? StringTable.Decode(278, 3853, 13);
		}
		public static string String279()
		{
		    return StringTable.cache[279] ?? StringTable.Decode(279, 3866, 6);
		}
		public static string String280()
		{
		    return StringTable.cache[280] ?? StringTable.Decode(280, 3872, 8);
		}
		public static string String281()
		{
		    return StringTable.cache[281] ?? StringTable.Decode(281, 3880, 12);
		}
		public static string String282()
		{
		    return StringTable.cache[282] ?? StringTable.Decode(282, 3892, 10);
		}
		public static string String283()
		{
		    return StringTable.cache[283] ?? StringTable.Decode(283, 3902, 9);
		}
		public static string String284()
		{
		    return StringTable.cache[284] ?? StringTable.Decode(284, 3911, 11);
		}
		public static string String285()
		{
		    return StringTable.cache[285] ?? StringTable.Decode(285, 3922, 13);
		}
		public static string String286()
		{
		    return StringTable.cache[286] ?? StringTable.Decode(286, 3935, 10);
		}
		public static string String287()
		{
		    // 25 bytes at 3945 = 3935 + 10.
		    return StringTable.cache[287] ?? StringTable.Decode(287, 3945, 25);
		}
		public static string String288()
		{
		    return StringTable.cache[288] ?? StringTable.Decode(288, 3970, 12);
		}
		public static string String289()
		{
		    return StringTable.cache[289] ?? StringTable.Decode(289, 3982, 8);
		}
		public static string String290()
		{
		    return StringTable.cache[290] ?? StringTable.Decode(290, 3990, 12);
		}
		public static string String291()
		{
		    return StringTable.cache[291] ?? StringTable.Decode(291, 4002, 12);
		}
		public static string String292()
		{
		    return StringTable.cache[292] ?? StringTable.Decode(292, 4014, 11);
		}
		public static string String293()
		{
		    return StringTable.cache[293] ?? StringTable.Decode(293, 4025, 9);
		}
		public static string String294()
		{
		    return StringTable.cache[294] ?? StringTable.Decode(294, 4034, 15);
		}
		public static string String295()
		{
		    return StringTable.cache[295] ?? StringTable.Decode(295, 4049, 12);
		}
		public static string String296()
		{
		    return StringTable.cache[296] ?? StringTable.Decode(296, 4061, 8);
		}
		public static string String297()
		{
		    return StringTable.cache[297] ?? StringTable.Decode(297, 4069, 12);
		}
		public static string String298()
		{
		    return StringTable.cache[298] ?? StringTable.Decode(298, 4081, 7);
		}
		public static string String299()
		{
		    return StringTable.cache[299] ?? StringTable.Decode(299, 4088, 10);
		}
		public static string String300()
		{
		    return StringTable.cache[300] ?? StringTable.Decode(300, 4098, 8);
		}
		public static string String301()
		{
		    return StringTable.cache[301] ?? StringTable.Decode(301, 4106, 5);
		}
		public static string String302()
		{
		    return StringTable.cache[302] ?? StringTable.Decode(302, 4111, 11);
		}
		public static string String303()
		{
		    return StringTable.cache[303] ?? StringTable.Decode(303, 4122, 17);
		}
		public static string String304()
		{
		    return StringTable.cache[304] ?? StringTable.Decode(304, 4139, 17);
		}
		public static string String305()
		{
		    return StringTable.cache[305] ?? StringTable.Decode(305, 4156, 23);
		}
		public static string String306()
		{
		    return StringTable.cache[306] ?? StringTable.Decode(306, 4179, 20);
		}
		public static string String307()
		{
		    return StringTable.cache[307] ?? StringTable.Decode(307, 4199, 22);
		}
		public static string String308()
		{
		    return StringTable.cache[308] ?? StringTable.Decode(308, 4221, 17);
		}
		public static string String309()
		{
		    return StringTable.cache[309] ?? StringTable.Decode(309, 4238, 20);
		}
		public static string String310()
		{
		    // A 62-byte slice covering 4258 through 4319, where 4258 = 4238 + 20.
		    return StringTable.cache[310] ?? StringTable.Decode(310, 4258, 62);
		}
		public static string String311()
		{
		    // 4320 = 4258 + 62.
		    return StringTable.cache[311] ?? StringTable.Decode(311, 4320, 22);
		}
		public static string String312()
		{
		    return StringTable.cache[312] ?? StringTable.Decode(312, 4342, 19);
		}
		public static string String313()
		{
		    return StringTable.cache[313] ?? StringTable.Decode(313, 4361, 18);
		}
		public static string String314()
		{
		    return StringTable.cache[314] ?? StringTable.Decode(314, 4379, 24);
		}
		public static string String315()
		{
		    return StringTable.cache[315] ?? StringTable.Decode(315, 4403, 15);
		}
		public static string String316()
		{
		    return StringTable.cache[316] ?? StringTable.Decode(316, 4418, 21);
		}
		public static string String317()
		{
		    return StringTable.cache[317] ?? StringTable.Decode(317, 4439, 20);
		}
		public static string String318()
		{
		    return StringTable.cache[318] ?? StringTable.Decode(318, 4459, 20);
		}
		public static string String319()
		{
		    return StringTable.cache[319] ?? StringTable.Decode(319, 4479, 19);
		}
		public static string String320()
		{
		    // 48 bytes at 4498 = 4479 + 19.
		    return StringTable.cache[320] ?? StringTable.Decode(320, 4498, 48);
		}
		public static string String321()
		{
		    return StringTable.cache[321] ?? StringTable.Decode(321, 4546, 12);
		}
		public static string String322()
		{
		    return StringTable.cache[322] ?? StringTable.Decode(322, 4558, 13);
		}
		public static string String323()
		{
		    return StringTable.cache[323] ?? StringTable.Decode(323, 4571, 9);
		}
		public static string String324()
		{
		    return StringTable.cache[324] ?? StringTable.Decode(324, 4580, 9);
		}
		public static string String325()
		{
		    return StringTable.cache[325] ?? StringTable.Decode(325, 4589, 6);
		}
		public static string String326()
		{
		    return StringTable.cache[326] ?? StringTable.Decode(326, 4595, 21);
		}
		public static string String327()
		{
		    // 52 bytes at 4616 = 4595 + 21.
		    return StringTable.cache[327] ?? StringTable.Decode(327, 4616, 52);
		}
		public static string String328()
		{
		    // 68 bytes at 4668 = 4616 + 52, ending at 4735.
		    return StringTable.cache[328] ?? StringTable.Decode(328, 4668, 68);
		}
		public static string String329()
		{
		    return StringTable.cache[329] ?? StringTable.Decode(329, 4736, 21);
		}
		public static string String330()
		{
		    return StringTable.cache[330] ?? StringTable.Decode(330, 4757, 21);
		}
		public static string String331()
		{
		    return StringTable.cache[331] ?? StringTable.Decode(331, 4778, 27);
		}
		public static string String332()
		{
		    return StringTable.cache[332] ?? StringTable.Decode(332, 4805, 27);
		}
		public static string String333()
		{
		    return StringTable.cache[333] ?? StringTable.Decode(333, 4832, 15);
		}
		public static string String334()
		{
		    return StringTable.cache[334] ?? StringTable.Decode(334, 4847, 26);
		}
		public static string String335()
		{
		    return StringTable.cache[335] ?? StringTable.Decode(335, 4873, 20);
		}
		public static string String336()
		{
		    return StringTable.cache[336] ?? StringTable.Decode(336, 4893, 29);
		}
		public static string String337()
		{
		    return StringTable.cache[337] ?? StringTable.Decode(337, 4922, 23);
		}
		public static string String338()
		{
		    return StringTable.cache[338] ?? StringTable.Decode(338, 4945, 20);
		}
		public static string String339()
		{
		    return StringTable.cache[339] ?? StringTable.Decode(339, 4965, 23);
		}
		public static string String340()
		{
		    return StringTable.cache[340] ?? StringTable.Decode(340, 4988, 20);
		}
		public static string String341()
		{
		    return StringTable.cache[341] ?? StringTable.Decode(341, 5008, 23);
		}
		public static string String342()
		{
		    // 63 bytes at 5031 = 5008 + 23.
		    return StringTable.cache[342] ?? StringTable.Decode(342, 5031, 63);
		}
		public static string String343()
		{
		    return StringTable.cache[343] ?? StringTable.Decode(343, 5094, 49);
		}
		public static string String344()
		{
		    return StringTable.cache[344] ?? StringTable.Decode(344, 5143, 51);
		}
		public static string String345()
		{
		    return StringTable.cache[345] ?? StringTable.Decode(345, 5194, 37);
		}
		public static string String346()
		{
		    // The longest slice, 92 bytes at 5231 = 5194 + 37, covering 5231 through 5322.
		    return StringTable.cache[346] ?? StringTable.Decode(346, 5231, 92);
		}
		public static string String347()
		{
		    // 5323 = 5231 + 92.
		    return StringTable.cache[347] ?? StringTable.Decode(347, 5323, 23);
		}
		public static string String348()
		{
		    return StringTable.cache[348] ?? StringTable.Decode(348, 5346, 38);
		}
		public static string String349()
		{
		    return StringTable.cache[349] ?? StringTable.Decode(349, 5384, 36);
		}
		public static string String350()
		{
		    return StringTable.cache[350] ?? StringTable.Decode(350, 5420, 42);
		}
		public static string String351()
		{
		    return StringTable.cache[351] ?? StringTable.Decode(351, 5462, 42);
		}
		public static string String352()
		{
		    // The last slot, 352, reads 18 bytes at 5504 = 5462 + 42, ending at byte 5521. This is
		    // where the minimum sizes come from: 5522 bytes for data and 353 elements for cache.
		    return StringTable.cache[352] ?? StringTable.Decode(352, 5504, 18);
		}
	}
}
