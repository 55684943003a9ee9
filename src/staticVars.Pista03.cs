/*
 * Builds a fixed curved path for the static class staticVars from hard-coded points. The private
 * method iniciaPista03 fills the shared array pista01p with 458 points and rewrites each one in
 * place, negating x and moving the third component into y. It then wraps the converted array in a
 * GoKit GoSpline, stores it in the shared field path, and calls buildPath on it. The order
 * matters: fill, convert, construct, build. Each call replaces both static members, so any code
 * that kept the earlier array or spline keeps the earlier objects.
 */
using UnityEngine;

public static partial class staticVars
{

    /// <summary>
    /// Because the method is private, only code inside staticVars, including its other partial
    /// parts, can call it. Calling it again is harmless to the data: the array is made fresh and
    /// refilled just below, so the axis conversion always runs on raw literals and never on
    /// coordinates that were already converted. A second call still produces identical points and a
    /// new spline, but it drops the previous array and spline objects from the static members.
    /// </summary>
    private static void iniciaPista03()
    {
        // The length 458 must be at least one more than the highest literal index, 457, or the
        // assignments below throw IndexOutOfRangeException. A larger length would leave trailing
        // slots at Vector3.zero. The conversion loop would turn those into (0, 0, -0) and they
        // would become extra spline nodes. The loop reads Length rather than a fixed count, so the
        // length set here also decides how many points get converted.
        pista01p = new Vector3[458];
        // The literals are stored raw and converted later by the loop. For this first node,
        // (79.20923, -39.422012, 55.033936) becomes (-79.20923, 55.033936, 39.422012): x is
        // negated, the old z becomes y, and the negated old y becomes z. The same rule applies to
        // every entry.
        pista01p[0] = new Vector3(79.20923f, -39.422012f, 55.033936f);
        // Neighbouring nodes are about 20 units apart in the pairs checked. Index 0 to 1 differs
        // by 19.98 in x and -0.79 in the third component, a distance of about 20.0. The spline
        // interpolates between these nodes, so spacing affects how closely the curve follows the
        // listed points.
        pista01p[1] = new Vector3(99.19385f, -39.422028f, 54.248245f);
        pista01p[2] = new Vector3(119.17847f, -39.422028f, 53.46257f);
        pista01p[3] = new Vector3(139.16309f, -39.422028f, 52.67689f);
        pista01p[4] = new Vector3(159.14746f, -39.422028f, 51.89121f);
        pista01p[5] = new Vector3(179.13208f, -39.422028f, 51.10556f);
        pista01p[6] = new Vector3(199.11792f, -39.422028f, 50.3482f);
        pista01p[7] = new Vector3(219.09375f, -39.422043f, 49.376553f);
        pista01p[8] = new Vector3(239.04858f, -39.422028f, 48.038467f);
        pista01p[9] = new Vector3(258.99097f, -39.422043f, 46.51967f);
        pista01p[10] = new Vector3(278.93506f, -39.42206f, 45.026245f);
        // From here the second component starts to fall, from about -39.3 to -149.1 at index 37.
        // After conversion that component is negated into z, so z rises from about 39.3 to 149.1
        // over the same stretch.
        pista01p[11] = new Vector3(298.87915f, -39.422028f, 43.53283f);
        pista01p[12] = new Vector3(318.8235f, -39.422028f, 42.039406f);
        pista01p[13] = new Vector3(338.76758f, -39.422028f, 40.546238f);
        pista01p[14] = new Vector3(358.71167f, -39.422028f, 39.053093f);
        pista01p[15] = new Vector3(378.64868f, -39.422028f, 37.466637f);
        pista01p[16] = new Vector3(398.57056f, -39.422028f, 35.700153f);
        pista01p[17] = new Vector3(418.49097f, -39.422028f, 33.919632f);
        pista01p[18] = new Vector3(438.41187f, -39.422028f, 32.141354f);
        pista01p[19] = new Vector3(458.33252f, -39.422043f, 30.363058f);
        pista01p[20] = new Vector3(478.25342f, -39.42206f, 28.58474f);
        pista01p[21] = new Vector3(498.17334f, -39.32231f, 26.804293f);
        pista01p[22] = new Vector3(518.0825f, -39.82875f, 25.033121f);
        pista01p[23] = new Vector3(537.8357f, -42.343414f, 23.361198f);
        pista01p[24] = new Vector3(557.1333f, -47.346268f, 21.861528f);
        pista01p[25] = new Vector3(575.8721f, -54.162994f, 20.391506f);
        pista01p[26] = new Vector3(594.0471f, -62.382187f, 18.967472f);
        pista01p[27] = new Vector3(611.8684f, -71.34839f, 17.570919f);
        // The second component reaches a local low of -149.1123 at index 37 and climbs again from
        // this entry. The x values keep rising throughout, so the curve bends without reversing in
        // x here.
        pista01p[28] = new Vector3(629.3386f, -80.98654f, 16.201952f);
        pista01p[29] = new Vector3(646.7158f, -90.79338f, 14.841043f);
        pista01p[30] = new Vector3(664.0879f, -100.609024f, 13.473593f);
        pista01p[31] = new Vector3(681.43945f, -110.469604f, 12.172029f);
        pista01p[32] = new Vector3(699.0093f, -119.95923f, 11.07531f);
        pista01p[33] = new Vector3(716.948f, -128.73761f, 10.037313f);
        pista01p[34] = new Vector3(735.345f, -136.49994f, 8.961109f);
        pista01p[35] = new Vector3(754.27246f, -142.84598f, 7.853816f);
        pista01p[36] = new Vector3(773.739f, -147.2326f, 6.715728f);
        pista01p[37] = new Vector3(793.6001f, -149.1123f, 5.555267f);
        pista01p[38] = new Vector3(813.5488f, -148.47662f, 4.378927f);
        // Several third components here are exactly 0f, and nearby ones are tiny negatives such as
        // -0.027004 at index 48. After the loop these become y values at or just below zero. The
        // lowest third component in the table is -0.032044 at index 425.
        pista01p[39] = new Vector3(833.3552f, -146.03604f, 3.276668f);
        pista01p[40] = new Vector3(852.69165f, -141.01868f, 2.921224f);
        pista01p[41] = new Vector3(870.9038f, -132.81702f, 2.376593f);
        pista01p[42] = new Vector3(887.8279f, -122.183655f, 2.035532f);
        pista01p[43] = new Vector3(904.8093f, -111.62741f, 1.701819f);
        pista01p[44] = new Vector3(923.05615f, -103.50311f, 1.340973f);
        pista01p[45] = new Vector3(942.3928f, -98.50383f, 0.958961f);
        pista01p[46] = new Vector3(962.2373f, -96.15181f, 0.564351f);
        pista01p[47] = new Vector3(982.2073f, -95.14844f, 0.164012f);
        pista01p[48] = new Vector3(1002.1836f, -94.22249f, -0.027004f);
        pista01p[49] = new Vector3(1022.1492f, -93.04895f, 0f);
        pista01p[50] = new Vector3(1042.1161f, -91.8996f, 0f);
        pista01p[51] = new Vector3(1062.083f, -90.75023f, 0f);
        pista01p[52] = new Vector3(1082.05f, -89.60091f, 0f);
        pista01p[53] = new Vector3(1102.0168f, -88.45157f, -0.000364f);
        pista01p[54] = new Vector3(1121.9839f, -87.3022f, -0.000311f);
        pista01p[55] = new Vector3(1141.9503f, -86.15288f, 0.140364f);
        pista01p[56] = new Vector3(1161.9137f, -85.00371f, 0.513013f);
        pista01p[57] = new Vector3(1181.8698f, -83.81407f, 1.091934f);
        pista01p[58] = new Vector3(1201.8458f, -83.06444f, 1.698931f);
        pista01p[59] = new Vector3(1221.8352f, -82.86357f, 2.302058f);
        pista01p[60] = new Vector3(1241.8209f, -83.27095f, 2.905156f);
        pista01p[61] = new Vector3(1261.7811f, -84.372406f, 3.482969f);
        pista01p[62] = new Vector3(1281.6786f, -86.23599f, 4.222389f);
        pista01p[63] = new Vector3(1301.4663f, -88.898895f, 5.358146f);
        pista01p[64] = new Vector3(1321.0941f, -92.39229f, 6.926238f);
        pista01p[65] = new Vector3(1340.5043f, -96.79112f, 8.875326f);
        pista01p[66] = new Vector3(1359.6654f, -102.16055f, 10.864578f);
        pista01p[67] = new Vector3(1378.6248f, -108.27608f, 12.630471f);
        pista01p[68] = new Vector3(1397.4701f, -114.75658f, 14.320908f);
        pista01p[69] = new Vector3(1416.3019f, -121.28253f, 15.988537f);
        pista01p[70] = new Vector3(1435.0789f, -127.85141f, 18.049812f);
        pista01p[71] = new Vector3(1454.0651f, -133.73212f, 20.256886f);
        pista01p[72] = new Vector3(1473.0834f, -139.40063f, 22.739618f);
        pista01p[73] = new Vector3(1492.0077f, -145.11874f, 25.760248f);
        pista01p[74] = new Vector3(1511.0723f, -150.33188f, 28.79512f);
        pista01p[75] = new Vector3(1530.2992f, -155.07425f, 31.593126f);
        pista01p[76] = new Vector3(1549.5009f, -159.90347f, 34.416054f);
        pista01p[77] = new Vector3(1568.7408f, -164.56586f, 37.248646f);
        pista01p[78] = new Vector3(1588.128f, -168.55347f, 40.116787f);
        pista01p[79] = new Vector3(1607.5582f, -172.30057f, 43.01895f);
        pista01p[80] = new Vector3(1626.932f, -176.05762f, 46.26618f);
        pista01p[81] = new Vector3(1646.3723f, -179.64676f, 49.294857f);
        pista01p[82] = new Vector3(1665.9215f, -182.53891f, 52.3643f);
        pista01p[83] = new Vector3(1685.5204f, -185.05194f, 55.45688f);
        pista01p[84] = new Vector3(1705.1566f, -187.22092f, 58.57069f);
        pista01p[85] = new Vector3(1724.843f, -188.8067f, 61.715046f);
        pista01p[86] = new Vector3(1744.548f, -189.99728f, 64.92381f);
        pista01p[87] = new Vector3(1764.3195f, -190.59329f, 67.84414f);
        pista01p[88] = new Vector3(1784.1831f, -190.36743f, 70.16063f);
        pista01p[89] = new Vector3(1804.0597f, -189.67337f, 72.24573f);
        pista01p[90] = new Vector3(1823.8662f, -187.94073f, 74.39474f);
        pista01p[91] = new Vector3(1843.5504f, -185.17047f, 76.56895f);
        pista01p[92] = new Vector3(1863.0093f, -181.1257f, 78.76957f);
        pista01p[93] = new Vector3(1882.1497f, -175.78409f, 80.98626f);
        pista01p[94] = new Vector3(1900.6823f, -168.61102f, 83.175674f);
        // The raw x values peak here at 2064.0444 and then decrease until index 118. After
        // negation x runs toward zero and then away again, so the converted path doubles back
        // along x in this stretch.
        pista01p[95] = new Vector3(1918.4854f, -159.89252f, 85.78251f);
        pista01p[96] = new Vector3(1936.1464f, -150.87836f, 88.39575f);
        // The second component changes sign between index 106 (-17.46724) and this entry
        // (1.782883). After conversion z crosses from positive to negative at the same place.
        pista01p[97] = new Vector3(1953.828f, -141.95538f, 91.17387f);
        pista01p[98] = new Vector3(1971.3986f, -132.84494f, 94.047134f);
        pista01p[99] = new Vector3(1988.8083f, -123.418976f, 96.884674f);
        pista01p[100] = new Vector3(2005.8573f, -113.35785f, 99.69757f);
        pista01p[101] = new Vector3(2022.1108f, -102.04137f, 102.44752f);
        pista01p[102] = new Vector3(2037.2295f, -89.24596f, 105.093254f);
        pista01p[103] = new Vector3(2050.1504f, -74.21684f, 107.517204f);
        pista01p[104] = new Vector3(2059.6191f, -56.7751f, 109.54854f);
        pista01p[105] = new Vector3(2064.0444f, -37.382294f, 110.94608f);
        pista01p[106] = new Vector3(2063.2148f, -17.46724f, 111.62576f);
        pista01p[107] = new Vector3(2057.9463f, 1.782883f, 111.65149f);
        // This is the smallest raw x of the turn-back, 1908.2035. From the next entry x rises
        // again.
        pista01p[108] = new Vector3(2048.0986f, 19.109726f, 110.941475f);
        pista01p[109] = new Vector3(2034.5955f, 33.713074f, 109.29542f);
        pista01p[110] = new Vector3(2018.7761f, 45.717194f, 107.079765f);
        pista01p[111] = new Vector3(2001.7196f, 55.86785f, 104.6657f);
        pista01p[112] = new Vector3(1984.1538f, 65.10044f, 102.17761f);
        pista01p[113] = new Vector3(1966.51f, 74.1785f, 99.67267f);
        pista01p[114] = new Vector3(1949.1187f, 83.72075f, 97.16067f);
        pista01p[115] = new Vector3(1932.6917f, 94.81499f, 94.680435f);
        pista01p[116] = new Vector3(1918.6708f, 108.827255f, 92.58259f);
        pista01p[117] = new Vector3(1909.8141f, 126.62256f, 91.64347f);
        pista01p[118] = new Vector3(1908.2035f, 146.47716f, 91.47615f);
        pista01p[119] = new Vector3(1909.867f, 166.39174f, 91.647545f);
        pista01p[120] = new Vector3(1912.9236f, 186.15106f, 91.96085f);
        pista01p[121] = new Vector3(1917.2129f, 205.67722f, 92.39656f);
        pista01p[122] = new Vector3(1922.7125f, 224.88718f, 93.16219f);
        pista01p[123] = new Vector3(1929.5342f, 243.65503f, 94.184044f);
        pista01p[124] = new Vector3(1937.5782f, 261.92593f, 95.345535f);
        pista01p[125] = new Vector3(1946.6669f, 279.69135f, 96.64397f);
        pista01p[126] = new Vector3(1956.7802f, 296.88037f, 98.101524f);
        pista01p[127] = new Vector3(1967.9077f, 313.41693f, 99.714165f);
        pista01p[128] = new Vector3(1979.9175f, 329.3118f, 101.46022f);
        pista01p[129] = new Vector3(1992.6875f, 344.58765f, 103.32264f);
        pista01p[130] = new Vector3(2006.2776f, 359.12323f, 105.311745f);
        pista01p[131] = new Vector3(2020.4939f, 373.03253f, 107.39574f);
        pista01p[132] = new Vector3(2035.4512f, 386.12286f, 109.59425f);
        pista01p[133] = new Vector3(2050.8845f, 398.6259f, 111.92649f);
        pista01p[134] = new Vector3(2066.8594f, 410.52747f, 113.6686f);
        pista01p[135] = new Vector3(2083.379f, 421.73877f, 114.82242f);
        pista01p[136] = new Vector3(2100.4268f, 432.18344f, 115.12776f);
        pista01p[137] = new Vector3(2117.9932f, 441.73914f, 115.05483f);
        pista01p[138] = new Vector3(2136.0576f, 450.31924f, 115.04122f);
        pista01p[139] = new Vector3(2154.8018f, 457.2465f, 115.0341f);
        pista01p[140] = new Vector3(2174.4316f, 460.76773f, 115.039764f);
        pista01p[141] = new Vector3(2194.4038f, 459.98642f, 115.04976f);
        pista01p[142] = new Vector3(2214.1682f, 456.98245f, 115.144035f);
        pista01p[143] = new Vector3(2233.5872f, 452.26816f, 115.8339f);
        pista01p[144] = new Vector3(2252.606f, 446.14594f, 116.6001f);
        pista01p[145] = new Vector3(2271.0205f, 438.4037f, 117.44185f);
        pista01p[146] = new Vector3(2288.6682f, 429.0527f, 118.34436f);
        pista01p[147] = new Vector3(2305.2207f, 417.9016f, 119.46989f);
        pista01p[148] = new Vector3(2320.3245f, 404.88715f, 120.8868f);
        pista01p[149] = new Vector3(2333.467f, 389.938f, 122.63919f);
        pista01p[150] = new Vector3(2344.068f, 373.13873f, 124.75965f);
        pista01p[151] = new Vector3(2351.533f, 354.7812f, 127.21665f);
        pista01p[152] = new Vector3(2356.0005f, 335.46295f, 129.72185f);
        pista01p[153] = new Vector3(2358.5527f, 315.76483f, 132.04976f);
        pista01p[154] = new Vector3(2360.0928f, 295.95416f, 134.29387f);
        pista01p[155] = new Vector3(2360.7456f, 276.08374f, 136.47052f);
        pista01p[156] = new Vector3(2361.315f, 256.20486f, 138.57848f);
        pista01p[157] = new Vector3(2361.528f, 236.24391f, 139.80316f);
        pista01p[158] = new Vector3(2361.61f, 216.27945f, 140.99286f);
        pista01p[159] = new Vector3(2361.6914f, 196.30104f, 141.90912f);
        pista01p[160] = new Vector3(2361.744f, 176.32101f, 142.80426f);
        pista01p[161] = new Vector3(2362.0647f, 156.34538f, 143.72798f);
        pista01p[162] = new Vector3(2363.1956f, 136.40454f, 144.73042f);
        pista01p[163] = new Vector3(2365.2036f, 116.53654f, 145.81679f);
        pista01p[164] = new Vector3(2368.3413f, 96.824554f, 147.00803f);
        pista01p[165] = new Vector3(2372.956f, 77.41552f, 148.3422f);
        pista01p[166] = new Vector3(2379.2866f, 58.50805f, 149.78406f);
        pista01p[167] = new Vector3(2387.582f, 40.3637f, 151.0027f);
        pista01p[168] = new Vector3(2397.9868f, 23.310135f, 151.5441f);
        pista01p[169] = new Vector3(2410.5735f, 7.785995f, 151.80496f);
        pista01p[170] = new Vector3(2424.874f, -6.191803f, 151.75964f);
        pista01p[171] = new Vector3(2439.2632f, -20.082123f, 151.74129f);
        pista01p[172] = new Vector3(2453.6514f, -33.973938f, 151.70741f);
        pista01p[173] = new Vector3(2468.0383f, -47.864853f, 151.927f);
        pista01p[174] = new Vector3(2482.4058f, -61.763565f, 152.53732f);
        pista01p[175] = new Vector3(2496.893f, -75.51135f, 153.58813f);
        pista01p[176] = new Vector3(2511.44f, -89.16942f, 154.94307f);
        // At 161.24971 this is the largest third component in the table, so after conversion it is
        // the highest y of the whole path. The first node's y is 55.033936 and the last is
        // 68.24337.
        pista01p[177] = new Vector3(2526.1338f, -102.6871f, 156.09819f);
        pista01p[178] = new Vector3(2541.2114f, -115.78868f, 157.06773f);
        pista01p[179] = new Vector3(2556.7996f, -128.29071f, 157.8555f);
        pista01p[180] = new Vector3(2572.9497f, -140.07703f, 158.23888f);
        pista01p[181] = new Vector3(2589.8203f, -150.8023f, 158.63742f);
        pista01p[182] = new Vector3(2607.4927f, -160.14148f, 159.04446f);
        pista01p[183] = new Vector3(2626.0093f, -167.65585f, 159.4769f);
        pista01p[184] = new Vector3(2645.3176f, -172.78491f, 159.93358f);
        pista01p[185] = new Vector3(2665.1846f, -174.83487f, 160.41005f);
        pista01p[186] = new Vector3(2685.0967f, -173.35516f, 160.90927f);
        pista01p[187] = new Vector3(2704.4158f, -168.2976f, 161.24971f);
        pista01p[188] = new Vector3(2722.5752f, -159.9819f, 161.05563f);
        pista01p[189] = new Vector3(2739.6667f, -149.61395f, 160.78233f);
        pista01p[190] = new Vector3(2756.4485f, -138.73642f, 160.56847f);
        pista01p[191] = new Vector3(2773.2803f, -127.93594f, 160.34985f);
        pista01p[192] = new Vector3(2790.133f, -117.168564f, 160.1292f);
        // Raw x has another local maximum here, 2929.4731. It decreases through index 216 before
        // rising again, a second turn-back along x.
        pista01p[193] = new Vector3(2806.841f, -106.1814f, 159.9222f);
        pista01p[194] = new Vector3(2823.1548f, -94.61281f, 159.75507f);
        pista01p[195] = new Vector3(2839.2734f, -82.77493f, 159.58286f);
        pista01p[196] = new Vector3(2855.046f, -70.483795f, 159.28386f);
        pista01p[197] = new Vector3(2870.1982f, -57.43808f, 158.89067f);
        pista01p[198] = new Vector3(2884.7551f, -43.731552f, 158.56308f);
        pista01p[199] = new Vector3(2898.2607f, -28.989548f, 158.33485f);
        pista01p[200] = new Vector3(2910.309f, -13.037186f, 158.23611f);
        pista01p[201] = new Vector3(2920.3044f, 4.269043f, 158.31697f);
        pista01p[202] = new Vector3(2927.1238f, 23.035675f, 158.5715f);
        pista01p[203] = new Vector3(2929.4731f, 42.841995f, 158.67651f);
        pista01p[204] = new Vector3(2926.5515f, 62.557877f, 158.85219f);
        pista01p[205] = new Vector3(2918.8386f, 80.95752f, 159.35048f);
        // This is the local raw x minimum of that turn-back, 2790.2493.
        pista01p[206] = new Vector3(2907.9268f, 97.69474f, 159.93738f);
        pista01p[207] = new Vector3(2895.3745f, 113.257515f, 160.16794f);
        pista01p[208] = new Vector3(2881.9746f, 128.09941f, 159.81377f);
        pista01p[209] = new Vector3(2868.1821f, 142.57831f, 159.43915f);
        pista01p[210] = new Vector3(2854.3257f, 156.99496f, 159.0705f);
        pista01p[211] = new Vector3(2840.4727f, 171.41254f, 158.5959f);
        pista01p[212] = new Vector3(2826.68f, 185.88013f, 157.9503f);
        pista01p[213] = new Vector3(2813.9849f, 201.30722f, 157.17117f);
        pista01p[214] = new Vector3(2802.8735f, 217.90715f, 156.38777f);
        pista01p[215] = new Vector3(2794.3594f, 235.93985f, 155.19783f);
        pista01p[216] = new Vector3(2790.2493f, 255.37079f, 153.4287f);
        pista01p[217] = new Vector3(2792.0498f, 275.09442f, 151.40872f);
        pista01p[218] = new Vector3(2799.5955f, 293.4521f, 149.63771f);
        pista01p[219] = new Vector3(2810.2498f, 310.30994f, 148.13281f);
        pista01p[220] = new Vector3(2821.338f, 326.8908f, 146.67809f);
        pista01p[221] = new Vector3(2832.343f, 343.53714f, 145.3419f);
        pista01p[222] = new Vector3(2843.3489f, 360.18457f, 144.01958f);
        pista01p[223] = new Vector3(2854.3606f, 376.84106f, 142.88107f);
        pista01p[224] = new Vector3(2865.3752f, 393.50168f, 141.82684f);
        pista01p[225] = new Vector3(2876.3672f, 410.17618f, 140.76636f);
        pista01p[226] = new Vector3(2887.9707f, 426.43497f, 139.7875f);
        pista01p[227] = new Vector3(2899.76f, 442.56146f, 138.80878f);
        pista01p[228] = new Vector3(2911.5356f, 458.71237f, 138.11993f);
        pista01p[229] = new Vector3(2923.6414f, 474.62677f, 137.75351f);
        // The largest second component in the table is 594.4524, here. After the loop it becomes z
        // = -594.4524, the most negative z on the path.
        pista01p[230] = new Vector3(2936.1267f, 490.2494f, 137.74904f);
        pista01p[231] = new Vector3(2949.1926f, 505.38763f, 137.93718f);
        pista01p[232] = new Vector3(2962.762f, 520.0779f, 138.15674f);
        pista01p[233] = new Vector3(2976.7686f, 534.34827f, 138.4409f);
        pista01p[234] = new Vector3(2991.5583f, 547.8037f, 138.68431f);
        pista01p[235] = new Vector3(3007.1914f, 560.27216f, 138.60254f);
        pista01p[236] = new Vector3(3023.6492f, 571.6208f, 138.3884f);
        pista01p[237] = new Vector3(3041.15f, 581.27246f, 138.0304f);
        pista01p[238] = new Vector3(3059.6938f, 588.72095f, 137.78563f);
        pista01p[239] = new Vector3(3079.1228f, 593.3685f, 137.66812f);
        pista01p[240] = new Vector3(3099.0652f, 594.4524f, 137.67911f);
        pista01p[241] = new Vector3(3118.8586f, 591.8004f, 137.80931f);
        pista01p[242] = new Vector3(3137.798f, 585.47705f, 138.13393f);
        pista01p[243] = new Vector3(3155.5813f, 576.3629f, 138.14253f);
        pista01p[244] = new Vector3(3172.8813f, 566.3564f, 137.43694f);
        pista01p[245] = new Vector3(3190.316f, 556.6138f, 136.39505f);
        pista01p[246] = new Vector3(3207.9133f, 547.1654f, 135.37509f);
        pista01p[247] = new Vector3(3225.602f, 537.8901f, 134.34053f);
        pista01p[248] = new Vector3(3243.4082f, 528.8439f, 133.28732f);
        pista01p[249] = new Vector3(3261.211f, 519.7921f, 132.23433f);
        pista01p[250] = new Vector3(3279.0137f, 510.73944f, 131.18211f);
        pista01p[251] = new Vector3(3296.814f, 501.68124f, 130.12674f);
        pista01p[252] = new Vector3(3314.5046f, 492.42532f, 128.958f);
        pista01p[253] = new Vector3(3332.181f, 483.17374f, 127.565636f);
        pista01p[254] = new Vector3(3349.8594f, 473.92102f, 126.19841f);
        pista01p[255] = new Vector3(3367.5586f, 464.71136f, 124.81041f);
        pista01p[256] = new Vector3(3385.005f, 455.07718f, 123.15639f);
        pista01p[257] = new Vector3(3402.3508f, 445.27396f, 121.41202f);
        pista01p[258] = new Vector3(3419.4795f, 435.09564f, 119.70353f);
        // A third turn-back along x begins: raw x peaks at 3563.3413 here and falls to 3295.7275
        // at index 296.
        pista01p[259] = new Vector3(3436.4297f, 424.61258f, 118.03973f);
        pista01p[260] = new Vector3(3453.1326f, 413.76486f, 116.25067f);
        pista01p[261] = new Vector3(3469.3516f, 402.3131f, 113.864105f);
        pista01p[262] = new Vector3(3485.2954f, 390.71475f, 110.5301f);
        pista01p[263] = new Vector3(3500.4353f, 378.23376f, 106.67035f);
        pista01p[264] = new Vector3(3514.9043f, 364.9699f, 102.84836f);
        pista01p[265] = new Vector3(3528.5479f, 350.81116f, 99.21538f);
        pista01p[266] = new Vector3(3540.8835f, 335.3826f, 96.14727f);
        pista01p[267] = new Vector3(3551.366f, 318.56323f, 93.55647f);
        pista01p[268] = new Vector3(3559.1785f, 300.2798f, 91.622696f);
        pista01p[269] = new Vector3(3563.3413f, 280.78433f, 90.59181f);
        pista01p[270] = new Vector3(3563.142f, 260.83362f, 90.66834f);
        pista01p[271] = new Vector3(3558.5762f, 241.42607f, 91.61679f);
        pista01p[272] = new Vector3(3550.4004f, 223.26743f, 93.1905f);
        pista01p[273] = new Vector3(3539.7183f, 206.50961f, 95.33742f);
        pista01p[274] = new Vector3(3527.76f, 190.68967f, 97.924675f);
        pista01p[275] = new Vector3(3515.6462f, 175.03944f, 100.80747f);
        pista01p[276] = new Vector3(3503.075f, 159.74457f, 103.63473f);
        pista01p[277] = new Vector3(3490.099f, 144.89658f, 106.96795f);
        pista01p[278] = new Vector3(3476.9404f, 130.10727f, 109.81246f);
        pista01p[279] = new Vector3(3463.707f, 115.21886f, 111.57389f);
        pista01p[280] = new Vector3(3450.352f, 100.361664f, 112.50292f);
        pista01p[281] = new Vector3(3436.9062f, 85.578995f, 113.3277f);
        pista01p[282] = new Vector3(3423.434f, 70.82165f, 114.18001f);
        pista01p[283] = new Vector3(3410.0095f, 56.020943f, 115.02586f);
        pista01p[284] = new Vector3(3396.7583f, 41.063942f, 115.86781f);
        pista01p[285] = new Vector3(3383.8071f, 25.840233f, 116.5559f);
        // This is the bottom of that turn-back, 3295.7275. Raw x then climbs steadily toward the
        // final node.
        pista01p[286] = new Vector3(3371.1533f, 10.358994f, 116.97363f);
        pista01p[287] = new Vector3(3358.851f, -5.404388f, 117.26557f);
        pista01p[288] = new Vector3(3347.2258f, -21.6772f, 117.4766f);
        pista01p[289] = new Vector3(3336.0833f, -38.282486f, 117.62409f);
        pista01p[290] = new Vector3(3325.935f, -55.512802f, 117.6445f);
        pista01p[291] = new Vector3(3316.8745f, -73.33855f, 117.531746f);
        pista01p[292] = new Vector3(3309.0034f, -91.71817f, 117.259705f);
        pista01p[293] = new Vector3(3302.7478f, -110.690704f, 116.48117f);
        pista01p[294] = new Vector3(3298.33f, -130.16678f, 115.55949f);
        pista01p[295] = new Vector3(3295.9456f, -149.9903f, 114.56356f);
        pista01p[296] = new Vector3(3295.7275f, -169.94974f, 113.49062f);
        pista01p[297] = new Vector3(3297.6929f, -189.80807f, 112.31336f);
        pista01p[298] = new Vector3(3301.7566f, -209.36163f, 111.494606f);
        pista01p[299] = new Vector3(3307.6228f, -228.47409f, 111.16673f);
        pista01p[300] = new Vector3(3314.4756f, -247.25696f, 110.701645f);
        pista01p[301] = new Vector3(3321.2712f, -266.05786f, 110.109795f);
        pista01p[302] = new Vector3(3328.1128f, -284.84174f, 109.52846f);
        pista01p[303] = new Vector3(3335.4922f, -303.41992f, 108.93233f);
        pista01p[304] = new Vector3(3343.2434f, -321.84442f, 108.32275f);
        pista01p[305] = new Vector3(3352.455f, -339.58316f, 107.80315f);
        pista01p[306] = new Vector3(3362.9336f, -356.61108f, 107.89269f);
        pista01p[307] = new Vector3(3375.2827f, -372.31927f, 108.36228f);
        pista01p[308] = new Vector3(3389.719f, -386.12488f, 108.88683f);
        pista01p[309] = new Vector3(3406.1921f, -397.41266f, 109.38942f);
        // The smallest second component in the table is -430.13837, here. After conversion it
        // gives the largest z, 430.13837.
        pista01p[310] = new Vector3(3424.3396f, -405.74475f, 109.872826f);
        pista01p[311] = new Vector3(3443.5986f, -411.03625f, 110.34219f);
        pista01p[312] = new Vector3(3463.3455f, -414.14893f, 110.152306f);
        pista01p[313] = new Vector3(3483.124f, -416.58826f, 108.51208f);
        pista01p[314] = new Vector3(3502.7832f, -419.11444f, 105.8417f);
        pista01p[315] = new Vector3(3522.394f, -421.63733f, 102.83325f);
        pista01p[316] = new Vector3(3541.9578f, -424.141f, 99.52273f);
        pista01p[317] = new Vector3(3561.568f, -426.2019f, 96.18134f);
        pista01p[318] = new Vector3(3581.2366f, -428.17456f, 93.133575f);
        pista01p[319] = new Vector3(3600.983f, -429.3651f, 90.19929f);
        pista01p[320] = new Vector3(3620.7952f, -430.13837f, 87.58602f);
        pista01p[321] = new Vector3(3640.6787f, -429.9527f, 85.47682f);
        pista01p[322] = new Vector3(3660.5383f, -428.59442f, 83.564964f);
        pista01p[323] = new Vector3(3680.2605f, -425.89984f, 81.67594f);
        pista01p[324] = new Vector3(3699.71f, -421.6372f, 79.85482f);
        pista01p[325] = new Vector3(3718.726f, -415.708f, 78.12439f);
        pista01p[326] = new Vector3(3737.1287f, -408.09723f, 76.358826f);
        pista01p[327] = new Vector3(3754.7388f, -398.86346f, 74.274345f);
        pista01p[328] = new Vector3(3771.4888f, -388.14417f, 72.21136f);
        pista01p[329] = new Vector3(3787.1648f, -376.03998f, 69.47663f);
        pista01p[330] = new Vector3(3801.6523f, -362.52765f, 66.787605f);
        pista01p[331] = new Vector3(3814.8174f, -347.69592f, 64.25275f);
        pista01p[332] = new Vector3(3826.6665f, -331.76636f, 61.883068f);
        pista01p[333] = new Vector3(3837.0903f, -314.8464f, 59.699368f);
        pista01p[334] = new Vector3(3846.3442f, -297.23553f, 57.671494f);
        pista01p[335] = new Vector3(3854.5034f, -279.07587f, 55.79379f);
        pista01p[336] = new Vector3(3861.6448f, -260.47784f, 54.057682f);
        pista01p[337] = new Vector3(3868.1025f, -241.6207f, 52.416687f);
        pista01p[338] = new Vector3(3874.2786f, -222.66531f, 50.814827f);
        pista01p[339] = new Vector3(3880.4192f, -203.69788f, 49.220695f);
        pista01p[340] = new Vector3(3886.5586f, -184.72888f, 47.648438f);
        pista01p[341] = new Vector3(3892.8674f, -165.81683f, 46.103363f);
        pista01p[342] = new Vector3(3900.7502f, -147.53049f, 44.33161f);
        pista01p[343] = new Vector3(3910.6433f, -130.29279f, 42.255806f);
        pista01p[344] = new Vector3(3923.5742f, -115.22209f, 40.178978f);
        pista01p[345] = new Vector3(3939.899f, -103.97537f, 38.04175f);
        pista01p[346] = new Vector3(3958.6658f, -97.63049f, 35.82099f);
        pista01p[347] = new Vector3(3978.4136f, -95.77425f, 33.565758f);
        pista01p[348] = new Vector3(3998.2153f, -97.18933f, 31.260727f);
        pista01p[349] = new Vector3(4017.7036f, -100.83356f, 28.682941f);
        pista01p[350] = new Vector3(4036.773f, -106.08952f, 25.755947f);
        pista01p[351] = new Vector3(4055.4854f, -112.49855f, 22.80502f);
        pista01p[352] = new Vector3(4073.9897f, -119.63733f, 20.245174f);
        pista01p[353] = new Vector3(4092.3037f, -127.42944f, 18.300661f);
        pista01p[354] = new Vector3(4110.446f, -135.7507f, 17.043756f);
        pista01p[355] = new Vector3(4128.968f, -143.19055f, 15.913887f);
        pista01p[356] = new Vector3(4148.341f, -147.94824f, 14.701593f);
        pista01p[357] = new Vector3(4168.14f, -150.40167f, 13.461165f);
        pista01p[358] = new Vector3(4188.082f, -151.01773f, 12.153071f);
        pista01p[359] = new Vector3(4208.05f, -150.25815f, 11.434974f);
        pista01p[360] = new Vector3(4227.958f, -148.43347f, 10.939964f);
        pista01p[361] = new Vector3(4247.7217f, -145.48044f, 11.393209f);
        pista01p[362] = new Vector3(4267.337f, -141.87967f, 12.903658f);
        pista01p[363] = new Vector3(4286.834f, -137.88037f, 14.848369f);
        pista01p[364] = new Vector3(4306.156f, -133.21298f, 17.052444f);
        pista01p[365] = new Vector3(4325.393f, -128.1885f, 19.210161f);
        pista01p[366] = new Vector3(4344.5015f, -122.68915f, 21.354162f);
        pista01p[367] = new Vector3(4363.621f, -117.22746f, 23.503588f);
        pista01p[368] = new Vector3(4382.726f, -111.773285f, 25.795254f);
        pista01p[369] = new Vector3(4401.769f, -106.19322f, 28.28951f);
        pista01p[370] = new Vector3(4420.7393f, -100.561554f, 31.185223f);
        pista01p[371] = new Vector3(4439.701f, -94.92464f, 34.131317f);
        pista01p[372] = new Vector3(4458.6694f, -89.28726f, 37.034294f);
        pista01p[373] = new Vector3(4477.588f, -83.66472f, 40.264503f);
        pista01p[374] = new Vector3(4496.507f, -78.04201f, 43.496185f);
        // The third component peaks locally here at 57.334393 and then falls steadily, reaching
        // 0.108761 at index 418.
        pista01p[375] = new Vector3(4515.4604f, -72.3557f, 46.39461f);
        pista01p[376] = new Vector3(4534.539f, -66.980225f, 49.031193f);
        pista01p[377] = new Vector3(4553.943f, -62.570663f, 50.98857f);
        pista01p[378] = new Vector3(4573.574f, -58.85576f, 51.817944f);
        pista01p[379] = new Vector3(4593.411f, -56.548615f, 52.751766f);
        pista01p[380] = new Vector3(4613.367f, -56.406754f, 53.692883f);
        pista01p[381] = new Vector3(4632.9756f, -60.079224f, 54.619175f);
        pista01p[382] = new Vector3(4651.491f, -67.53125f, 55.490833f);
        pista01p[383] = new Vector3(4669.93f, -75.227936f, 56.358055f);
        pista01p[384] = new Vector3(4688.1514f, -83.41374f, 57.312756f);
        pista01p[385] = new Vector3(4706.324f, -91.75343f, 57.334393f);
        pista01p[386] = new Vector3(4724.3037f, -100.48091f, 56.614983f);
        pista01p[387] = new Vector3(4742.1265f, -109.513885f, 55.747818f);
        pista01p[388] = new Vector3(4759.9404f, -118.56789f, 54.910034f);
        pista01p[389] = new Vector3(4777.761f, -127.606964f, 54.071877f);
        pista01p[390] = new Vector3(4795.5547f, -136.70001f, 53.234978f);
        pista01p[391] = new Vector3(4813.253f, -145.97842f, 52.402363f);
        pista01p[392] = new Vector3(4830.918f, -155.3211f, 51.574417f);
        pista01p[393] = new Vector3(4848.585f, -164.65729f, 50.731228f);
        pista01p[394] = new Vector3(4866.2275f, -173.98093f, 49.412457f);
        pista01p[395] = new Vector3(4883.7764f, -183.2547f, 46.965034f);
        pista01p[396] = new Vector3(4901.278f, -192.50366f, 44.114677f);
        pista01p[397] = new Vector3(4918.7656f, -201.74518f, 41.154255f);
        pista01p[398] = new Vector3(4936.2056f, -210.9921f, 37.94203f);
        pista01p[399] = new Vector3(4953.7686f, -220.09412f, 35.002544f);
        pista01p[400] = new Vector3(4971.5923f, -228.74402f, 32.275246f);
        pista01p[401] = new Vector3(4989.5566f, -237.07892f, 29.484627f);
        pista01p[402] = new Vector3(5007.505f, -245.46683f, 26.743708f);
        pista01p[403] = new Vector3(5025.486f, -253.82599f, 24.131733f);
        pista01p[404] = new Vector3(5043.603f, -261.89133f, 21.559895f);
        pista01p[405] = new Vector3(5062.0225f, -269.23047f, 18.937275f);
        pista01p[406] = new Vector3(5080.4873f, -276.45062f, 16.310223f);
        pista01p[407] = new Vector3(5099.21f, -282.95392f, 13.644411f);
        pista01p[408] = new Vector3(5117.978f, -289.31277f, 10.937426f);
        // From about index 418 the second component holds at roughly -317.6359 while x grows by
        // about 20 per step. After conversion the path runs straight along negative x at a fixed z
        // of about 317.636 for these entries.
        pista01p[409] = new Vector3(5137.05f, -294.86423f, 8.624652f);
        pista01p[410] = new Vector3(5156.248f, -300.18912f, 6.874633f);
        pista01p[411] = new Vector3(5175.62f, -304.88403f, 5.273267f);
        pista01p[412] = new Vector3(5195.1777f, -308.81445f, 3.864795f);
        pista01p[413] = new Vector3(5214.8877f, -312.07764f, 2.9749f);
        pista01p[414] = new Vector3(5234.717f, -314.61493f, 2.439494f);
        // This holds the lowest third component in the table, -0.032044. After the loop it is the
        // lowest y on the path, just below zero.
        pista01p[415] = new Vector3(5254.628f, -316.38602f, 1.85505f);
        pista01p[416] = new Vector3(5274.594f, -317.36942f, 1.268867f);
        pista01p[417] = new Vector3(5294.583f, -317.65546f, 0.678399f);
        pista01p[418] = new Vector3(5314.575f, -317.6359f, 0.108761f);
        pista01p[419] = new Vector3(5334.5747f, -317.6359f, 0.001345f);
        pista01p[420] = new Vector3(5354.5747f, -317.63593f, -0.000525f);
        pista01p[421] = new Vector3(5374.574f, -317.6359f, 0f);
        pista01p[422] = new Vector3(5394.574f, -317.6359f, 0f);
        pista01p[423] = new Vector3(5414.5737f, -317.6359f, 0f);
        pista01p[424] = new Vector3(5434.573f, -317.6359f, 0f);
        pista01p[425] = new Vector3(5454.5728f, -317.63593f, -0.032044f);
        pista01p[426] = new Vector3(5474.5713f, -317.63593f, 0.175126f);
        pista01p[427] = new Vector3(5494.5625f, -317.636f, 0.752762f);
        pista01p[428] = new Vector3(5514.55f, -317.63593f, 1.466608f);
        pista01p[429] = new Vector3(5534.538f, -317.63593f, 2.155724f);
        pista01p[430] = new Vector3(5554.525f, -317.63593f, 2.880912f);
        pista01p[431] = new Vector3(5574.5044f, -317.63593f, 3.800808f);
        pista01p[432] = new Vector3(5594.484f, -317.63596f, 4.703026f);
        pista01p[433] = new Vector3(5614.4478f, -317.6359f, 5.903325f);
        pista01p[434] = new Vector3(5634.375f, -317.6359f, 7.593834f);
        pista01p[435] = new Vector3(5654.227f, -317.63586f, 10.015929f);
        pista01p[436] = new Vector3(5673.9824f, -317.6359f, 13.131221f);
        pista01p[437] = new Vector3(5693.6855f, -317.6359f, 16.561459f);
        pista01p[438] = new Vector3(5713.3975f, -317.63593f, 19.947348f);
        pista01p[439] = new Vector3(5733.121f, -317.63596f, 23.259304f);
        pista01p[440] = new Vector3(5752.844f, -317.63593f, 26.575901f);
        pista01p[441] = new Vector3(5772.5625f, -317.63593f, 29.914675f);
        pista01p[442] = new Vector3(5792.2627f, -317.6359f, 33.365112f);
        pista01p[443] = new Vector3(5811.933f, -317.63593f, 36.98228f);
        pista01p[444] = new Vector3(5831.605f, -317.63593f, 40.586395f);
        pista01p[445] = new Vector3(5851.2773f, -317.63593f, 44.1906f);
        pista01p[446] = new Vector3(5870.957f, -317.6359f, 47.76255f);
        // The final literal index must equal the array length minus one. Otherwise the spline's
        // last node is either missing or a leftover Vector3.zero slot. Raw x here is 6089.584,
        // which converts to x = -6089.584.
        pista01p[447] = new Vector3(5890.54f, -317.63586f, 51.818172f);
        pista01p[448] = new Vector3(5910.143f, -317.6359f, 55.778603f);
        pista01p[449] = new Vector3(5929.889f, -317.6359f, 58.937935f);
        pista01p[450] = new Vector3(5949.7783f, -317.63593f, 61.02488f);
        pista01p[451] = new Vector3(5969.744f, -317.63596f, 62.156166f);
        pista01p[452] = new Vector3(5989.731f, -317.636f, 62.863186f);
        pista01p[453] = new Vector3(6009.7095f, -317.63596f, 63.78068f);
        pista01p[454] = new Vector3(6029.677f, -317.6359f, 64.91161f);
        pista01p[455] = new Vector3(6049.6465f, -317.6358f, 66.02223f);
        pista01p[456] = new Vector3(6069.615f, -317.6359f, 67.132805f);
        pista01p[457] = new Vector3(6089.584f, -317.63586f, 68.24337f);
        // The temporary is declared outside the loop and reused for every point. It holds the old
        // y because that value is overwritten before the new z is computed from it.
        float y = 0f;
        // The loop visits every index from 0 to Length - 1, which is 458 points here. The rewrite
        // is not idempotent: running it twice on the same array would turn (x, y, z) into (x, -z,
        // -y) rather than restoring it. It stays correct only because the array is rebuilt from
        // the literals above on each call.
        for (int i = 0; i < pista01p.Length; i++)
        {
            // Vector3 is a struct, and indexing an array element gives direct access to the stored
            // value. So assigning a field here changes the array contents in place, with no copy
            // to write back. Negating x mirrors the path; for index 0 it turns 79.20923 into
            // -79.20923.
            pista01p[i].x = -pista01p[i].x;
            // The old y must be captured first, because the next statement overwrites
            // pista01p[i].y with z. Without this save, the following z assignment would read the
            // new value and set z to the negated old z.
            y = pista01p[i].y;
            // The old third component becomes y, Unity's vertical axis, so values such as
            // 161.24971 at index 187 set the height of that node.
            pista01p[i].y = pista01p[i].z;
            // The final z is the negated old y. Together the three steps apply the matrix rows
            // (-1,0,0), (0,0,1), (0,-1,0), whose determinant is -1. That makes the conversion a
            // reflection, not a pure rotation. For index 0 the result is (-79.20923, 55.033936,
            // 39.422012).
            pista01p[i].z = -y;
        }
        // This runs only after the loop, so the spline is built from converted coordinates. In
        // GoKit's GoSpline the second argument is the straight-lines flag. Passing false with more
        // than four nodes (458 here) gives a Catmull-Rom curve through the nodes rather than
        // straight segments. The new spline replaces whatever was in the static field path.
        path = new GoSpline(pista01p, false);
        // buildPath prepares the spline's internal data from its final node list before positions
        // along it are queried. It is called once here, after the constructor and after all node
        // coordinates are settled.
        path.buildPath();
    }
}
