/*
 * Builds the pista01 route as a GoSpline. A table of 476 Vector3 points is written into the static
 * array pista01p. Every point is then remapped in place by negating x and swapping y and z, with
 * the old y negated into the new z. The converted array is handed to a new GoSpline, stored in the
 * static field path, and buildPath is called on it. The table must be complete before the loop
 * runs, and the loop must finish before the spline is created, because the spline is made from
 * whatever the array holds at that moment.
 */
using UnityEngine;

public static partial class staticVars
{
    /// <summary>
    /// Private to staticVars, so only members of that class can call it. It takes no input and
    /// returns nothing; its results are the two static fields pista01p and path. Each call
    /// allocates a fresh array and a fresh spline, so a repeated call replaces both instead of
    /// adding to them. Anything still holding the earlier array or spline keeps those old objects.
    /// </summary>
    private static void iniciaPista01()
    {
        // The size 476 must equal the highest index written below plus one, since indices 0
        // through 475 are each assigned once. Writing index 476 would throw
        // IndexOutOfRangeException. Any index left unassigned would keep Vector3's default (0, 0,
        // 0), stay at the origin through the conversion loop, and then be fed to the spline as a
        // real node.
        pista01p = new Vector3[476];
        // Coordinates here are in the table's own axis order, not Unity's. The loop at the end
        // turns this first point (0.264893, 117.98938, 22.832449) into (-0.264893, 22.832449,
        // -117.98938), so the third value in each entry becomes the height. The step from index 0
        // to index 1 is about 6.9 units along the first component, shorter than the roughly
        // 18-unit steps that follow.
        pista01p[0] = new Vector3(0.264893f, 117.98938f, 22.832449f);
        pista01p[1] = new Vector3(7.18335f, 117.961975f, 22.83245f);
        // From here each point advances 18 units in the first component (7.18335 to 25.18335),
        // while the third stays near 22.83. After conversion this opening stretch is a straight
        // run at height about 22.83, moving toward more negative x.
        pista01p[2] = new Vector3(25.18335f, 117.89174f, 22.832449f);
        pista01p[3] = new Vector3(43.18286f, 117.825195f, 22.832449f);
        pista01p[4] = new Vector3(61.18286f, 117.76436f, 22.832449f);
        pista01p[5] = new Vector3(79.18286f, 117.71077f, 22.832453f);
        pista01p[6] = new Vector3(97.18286f, 117.66553f, 22.83245f);
        pista01p[7] = new Vector3(115.18286f, 117.62906f, 22.832453f);
        pista01p[8] = new Vector3(133.18286f, 117.60149f, 22.83245f);
        pista01p[9] = new Vector3(151.18286f, 117.582535f, 22.832453f);
        pista01p[10] = new Vector3(169.18262f, 117.57187f, 22.832449f);
        pista01p[11] = new Vector3(187.18262f, 117.568954f, 22.832449f);
        pista01p[12] = new Vector3(205.18262f, 117.57333f, 22.832447f);
        pista01p[13] = new Vector3(223.18262f, 117.58432f, 22.832449f);
        pista01p[14] = new Vector3(241.18262f, 117.60153f, 22.832449f);
        pista01p[15] = new Vector3(259.18262f, 117.62442f, 22.832449f);
        pista01p[16] = new Vector3(277.18262f, 117.65257f, 22.83245f);
        pista01p[17] = new Vector3(295.18262f, 117.68555f, 22.832449f);
        pista01p[18] = new Vector3(313.18262f, 117.72307f, 22.832449f);
        pista01p[19] = new Vector3(331.18262f, 117.76465f, 22.832449f);
        pista01p[20] = new Vector3(349.18262f, 117.81009f, 22.832449f);
        pista01p[21] = new Vector3(367.18262f, 117.859055f, 22.83245f);
        pista01p[22] = new Vector3(385.18237f, 117.911316f, 22.832449f);
        pista01p[23] = new Vector3(403.18237f, 117.966644f, 22.832449f);
        // At index 24 the third component starts to fall, going from 22.81 down to about 0 by
        // index 48. Over the same stretch the second component drops from about 118 to 1.5, so
        // after conversion the descent also drifts in z, from about -118 toward -1.5.
        pista01p[24] = new Vector3(421.1819f, 117.92497f, 22.812967f);
        pista01p[25] = new Vector3(439.1731f, 117.4073f, 22.700085f);
        pista01p[26] = new Vector3(457.13745f, 116.31253f, 22.474117f);
        pista01p[27] = new Vector3(475.04932f, 114.580795f, 22.123346f);
        pista01p[28] = new Vector3(492.87695f, 112.156006f, 21.636908f);
        pista01p[29] = new Vector3(510.5791f, 108.96707f, 21.000969f);
        pista01p[30] = new Vector3(528.11206f, 104.97922f, 20.208855f);
        pista01p[31] = new Vector3(545.4231f, 100.14746f, 19.25197f);
        pista01p[32] = new Vector3(562.4634f, 94.463715f, 18.128944f);
        pista01p[33] = new Vector3(579.1975f, 87.963776f, 16.847029f);
        pista01p[34] = new Vector3(595.6157f, 80.72748f, 15.422153f);
        pista01p[35] = new Vector3(611.7361f, 72.87143f, 13.877458f);
        pista01p[36] = new Vector3(627.62573f, 64.57388f, 12.248101f);
        pista01p[37] = new Vector3(643.38794f, 56.04477f, 10.575421f);
        pista01p[38] = new Vector3(659.1531f, 47.519714f, 8.905738f);
        pista01p[39] = new Vector3(675.0564f, 39.24652f, 7.287654f);
        pista01p[40] = new Vector3(691.2151f, 31.465576f, 5.768269f);
        pista01p[41] = new Vector3(707.708f, 24.392944f, 4.389792f);
        pista01p[42] = new Vector3(724.56445f, 18.20224f, 3.186026f);
        pista01p[43] = new Vector3(741.7593f, 12.986176f, 2.174856f);
        pista01p[44] = new Vector3(759.2446f, 8.801636f, 1.367126f);
        pista01p[45] = new Vector3(776.9497f, 5.627014f, 0.758313f);
        pista01p[46] = new Vector3(794.80615f, 3.415161f, 0.338905f);
        pista01p[47] = new Vector3(812.7532f, 2.084534f, 0.092696f);
        pista01p[48] = new Vector3(830.7434f, 1.549652f, 0.002769f);
        // Indices 49 through 62 have a third component of exactly 0, so after conversion their
        // height is 0. For example, index 49 (848.74316, 1.462708, 0) becomes (-848.74316, 0,
        // -1.462708).
        pista01p[49] = new Vector3(848.74316f, 1.462708f, 0f);
        pista01p[50] = new Vector3(866.74316f, 1.40155f, 0f);
        pista01p[51] = new Vector3(884.74316f, 1.355469f, 0f);
        pista01p[52] = new Vector3(902.74316f, 1.330353f, 0f);
        pista01p[53] = new Vector3(920.74316f, 1.335815f, 0f);
        pista01p[54] = new Vector3(938.74316f, 1.389832f, 0f);
        pista01p[55] = new Vector3(956.74243f, 1.526672f, 0f);
        pista01p[56] = new Vector3(974.74097f, 1.75235f, 0f);
        pista01p[57] = new Vector3(992.7405f, 1.896423f, 0f);
        pista01p[58] = new Vector3(1010.7405f, 1.913696f, 0f);
        pista01p[59] = new Vector3(1028.7405f, 1.8638f, 0f);
        pista01p[60] = new Vector3(1046.74f, 1.777649f, 0f);
        pista01p[61] = new Vector3(1064.7397f, 1.669128f, 0f);
        pista01p[62] = new Vector3(1082.7393f, 1.545807f, 0f);
        // Height rises again from index 63 and reaches 38.55344 at index 82. It holds close to
        // that value through index 117, while the second component swings from about -0.18 down to
        // -425.8 and back up, tracing a curve in the converted ground plane.
        pista01p[63] = new Vector3(1100.7322f, 1.116333f, 0.113224f);
        pista01p[64] = new Vector3(1118.678f, -0.181702f, 0.546926f);
        pista01p[65] = new Vector3(1136.5103f, -2.479523f, 1.332078f);
        pista01p[66] = new Vector3(1154.1418f, -5.892517f, 2.487767f);
        pista01p[67] = new Vector3(1171.4607f, -10.531799f, 4.025251f);
        pista01p[68] = new Vector3(1188.314f, -16.535706f, 5.955229f);
        pista01p[69] = new Vector3(1204.5278f, -23.987915f, 8.2623f);
        pista01p[70] = new Vector3(1219.9014f, -32.951355f, 10.91454f);
        pista01p[71] = new Vector3(1234.2239f, -43.435303f, 13.854818f);
        pista01p[72] = new Vector3(1247.3193f, -55.36435f, 16.99873f);
        pista01p[73] = new Vector3(1259.0293f, -68.63132f, 20.247416f);
        pista01p[74] = new Vector3(1269.2849f, -83.05414f, 23.490242f);
        pista01p[75] = new Vector3(1278.0713f, -98.44095f, 26.620123f);
        pista01p[76] = new Vector3(1285.4133f, -114.60837f, 29.535822f);
        pista01p[77] = new Vector3(1291.406f, -131.37296f, 32.154186f);
        pista01p[78] = new Vector3(1296.1377f, -148.58966f, 34.39925f);
        pista01p[79] = new Vector3(1299.7285f, -166.13086f, 36.213253f);
        pista01p[80] = new Vector3(1302.2727f, -183.89783f, 37.53687f);
        pista01p[81] = new Vector3(1303.8845f, -201.80548f, 38.32858f);
        // Worked conversion: (1304.6858, -219.78424, 38.55344) becomes (-1304.6858, 38.55344,
        // 219.78424). Negative second components turn into positive converted z because the loop
        // stores the negated old y.
        pista01p[82] = new Vector3(1304.6858f, -219.78424f, 38.55344f);
        pista01p[83] = new Vector3(1306.0745f, -237.72565f, 38.55344f);
        pista01p[84] = new Vector3(1308.8833f, -255.5003f, 38.553436f);
        pista01p[85] = new Vector3(1313.0986f, -272.9947f, 38.553444f);
        pista01p[86] = new Vector3(1318.6919f, -290.09833f, 38.55344f);
        pista01p[87] = new Vector3(1325.6418f, -306.69702f, 38.553444f);
        pista01p[88] = new Vector3(1333.9058f, -322.6823f, 38.553444f);
        pista01p[89] = new Vector3(1343.4421f, -337.94208f, 38.553444f);
        pista01p[90] = new Vector3(1354.2012f, -352.36603f, 38.553444f);
        // Through this plateau the height varies only in the last decimal places of 38.55344 while
        // the ground-plane direction keeps turning. Converted z (the negated second component)
        // goes from 365.8371 here to its largest value, 425.82428, at index 100 and then back
        // down.
        pista01p[91] = new Vector3(1366.1316f, -365.8371f, 38.55344f);
        pista01p[92] = new Vector3(1379.1626f, -378.24622f, 38.55344f);
        pista01p[93] = new Vector3(1393.2324f, -389.4632f, 38.55344f);
        pista01p[94] = new Vector3(1408.248f, -399.37805f, 38.55344f);
        pista01p[95] = new Vector3(1424.1079f, -407.87592f, 38.55344f);
        pista01p[96] = new Vector3(1440.7017f, -414.833f, 38.55344f);
        pista01p[97] = new Vector3(1457.8857f, -420.1667f, 38.55344f);
        pista01p[98] = new Vector3(1475.5068f, -423.80334f, 38.55344f);
        pista01p[99] = new Vector3(1493.4006f, -425.68652f, 38.55344f);
        pista01p[100] = new Vector3(1511.3926f, -425.82428f, 38.55344f);
        pista01p[101] = new Vector3(1529.3354f, -424.44177f, 38.553436f);
        pista01p[102] = new Vector3(1547.1328f, -421.77386f, 38.553436f);
        pista01p[103] = new Vector3(1564.6846f, -417.80286f, 38.553444f);
        pista01p[104] = new Vector3(1581.8826f, -412.50604f, 38.55344f);
        pista01p[105] = new Vector3(1598.6086f, -405.86798f, 38.553444f);
        pista01p[106] = new Vector3(1614.7361f, -397.8864f, 38.553444f);
        pista01p[107] = new Vector3(1630.1257f, -388.5619f, 38.55344f);
        pista01p[108] = new Vector3(1644.6262f, -377.9074f, 38.55344f);
        pista01p[109] = new Vector3(1658.081f, -365.9605f, 38.55344f);
        pista01p[110] = new Vector3(1670.3328f, -352.7835f, 38.553444f);
        pista01p[111] = new Vector3(1681.2288f, -338.4657f, 38.55344f);
        pista01p[112] = new Vector3(1690.6318f, -323.12665f, 38.55344f);
        pista01p[113] = new Vector3(1698.4348f, -306.91486f, 38.55344f);
        pista01p[114] = new Vector3(1704.5691f, -290.0005f, 38.553444f);
        pista01p[115] = new Vector3(1708.9941f, -272.5605f, 38.55344f);
        pista01p[116] = new Vector3(1711.7454f, -254.77875f, 38.55344f);
        pista01p[117] = new Vector3(1712.8613f, -236.81946f, 38.55344f);
        // From index 118 the third component descends steadily and reaches 0 at index 141. The
        // first component falls for part of this stretch, from 1712.4 at index 118 to 1600.7427 at
        // index 137. Converted x therefore runs back toward zero there, so the route is not
        // monotonic along x.
        pista01p[118] = new Vector3(1712.4036f, -218.83221f, 38.528687f);
        pista01p[119] = new Vector3(1710.0364f, -201.00214f, 38.131084f);
        pista01p[120] = new Vector3(1706.0891f, -183.4632f, 37.333035f);
        pista01p[121] = new Vector3(1701.0247f, -166.2279f, 36.238243f);
        pista01p[122] = new Vector3(1695.144f, -149.26874f, 34.913536f);
        pista01p[123] = new Vector3(1688.6692f, -132.5419f, 33.40762f);
        pista01p[124] = new Vector3(1681.7656f, -116.00116f, 31.756248f);
        pista01p[125] = new Vector3(1674.561f, -99.60144f, 29.985964f);
        pista01p[126] = new Vector3(1667.1584f, -83.30084f, 28.116905f);
        pista01p[127] = new Vector3(1659.6445f, -67.061005f, 26.16403f);
        pista01p[128] = new Vector3(1652.1013f, -50.844208f, 24.140314f);
        pista01p[129] = new Vector3(1644.6067f, -34.611633f, 22.05749f);
        pista01p[130] = new Vector3(1637.2434f, -18.325531f, 19.924854f);
        pista01p[131] = new Vector3(1630.1033f, -1.946106f, 17.75208f);
        pista01p[132] = new Vector3(1623.2903f, 14.568207f, 15.54952f);
        pista01p[133] = new Vector3(1616.9375f, 31.26175f, 13.328737f);
        pista01p[134] = new Vector3(1611.2163f, 48.18112f, 11.104612f);
        pista01p[135] = new Vector3(1606.3594f, 65.36972f, 8.898028f);
        pista01p[136] = new Vector3(1602.7102f, 82.858154f, 6.741908f);
        pista01p[137] = new Vector3(1600.7427f, 100.62192f, 4.688949f);
        pista01p[138] = new Vector3(1601.1672f, 118.50131f, 2.830756f);
        pista01p[139] = new Vector3(1604.8499f, 136.01938f, 1.312275f);
        pista01p[140] = new Vector3(1612.5583f, 152.19868f, 0.327982f);
        // Indices 141 through 158 sit at height 0 again. The second component climbs from about
        // 166 to 257 here, which after conversion is z going from about -166 to -257.
        pista01p[141] = new Vector3(1624.1375f, 165.9104f, 0f);
        pista01p[142] = new Vector3(1638.4648f, 176.75725f, 0f);
        pista01p[143] = new Vector3(1654.6414f, 184.58186f, 0f);
        pista01p[144] = new Vector3(1671.9846f, 189.31685f, 0f);
        pista01p[145] = new Vector3(1689.8499f, 191.4048f, 0f);
        pista01p[146] = new Vector3(1707.843f, 191.5f, 0f);
        pista01p[147] = new Vector3(1725.7971f, 190.25168f, 0f);
        pista01p[148] = new Vector3(1743.6804f, 188.20958f, 0f);
        pista01p[149] = new Vector3(1761.5288f, 185.87874f, 0f);
        pista01p[150] = new Vector3(1779.4048f, 183.7758f, 0f);
        // The second component dips to 182.52748 at index 151, between values near 191.5 and 183
        // on either side. This is a slight bend at height 0 before the curve turns sharply around
        // indices 153 to 158.
        pista01p[151] = new Vector3(1797.3579f, 182.52748f, 0f);
        pista01p[152] = new Vector3(1815.3389f, 183.00807f, 0f);
        pista01p[153] = new Vector3(1832.9607f, 186.5009f, 0f);
        pista01p[154] = new Vector3(1849.0502f, 194.41199f, 0f);
        pista01p[155] = new Vector3(1861.8462f, 206.9635f, 0f);
        pista01p[156] = new Vector3(1870.7194f, 222.57361f, 0f);
        pista01p[157] = new Vector3(1876.4037f, 239.63141f, 0f);
        pista01p[158] = new Vector3(1879.8385f, 257.29138f, 0f);
        // A long, gentle climb starts here, from 0.056057 at index 159 to about 13.6 by index 185.
        // It covers a bend in which the second component peaks near 499.0 at index 181 and then
        // falls.
        pista01p[159] = new Vector3(1882.9878f, 275.00873f, 0.056057f);
        pista01p[160] = new Vector3(1887.5333f, 292.41925f, 0.227859f);
        pista01p[161] = new Vector3(1893.4193f, 309.42233f, 0.505971f);
        pista01p[162] = new Vector3(1900.5593f, 325.9358f, 0.879194f);
        pista01p[163] = new Vector3(1908.8639f, 341.89493f, 1.335996f);
        pista01p[164] = new Vector3(1918.2405f, 357.24622f, 1.864849f);
        pista01p[165] = new Vector3(1928.6017f, 371.94916f, 2.454634f);
        pista01p[166] = new Vector3(1939.87f, 385.96762f, 3.095007f);
        pista01p[167] = new Vector3(1951.969f, 399.2737f, 3.775913f);
        pista01p[168] = new Vector3(1964.8224f, 411.85065f, 4.487602f);
        pista01p[169] = new Vector3(1978.3661f, 423.68042f, 5.221282f);
        pista01p[170] = new Vector3(1992.5443f, 434.74072f, 5.968658f);
        pista01p[171] = new Vector3(2007.3087f, 445.00516f, 6.721634f);
        pista01p[172] = new Vector3(2022.6003f, 454.4668f, 7.47242f);
        pista01p[173] = new Vector3(2038.3727f, 463.10403f, 8.213574f);
        pista01p[174] = new Vector3(2054.59f, 470.87518f, 8.937242f);
        pista01p[175] = new Vector3(2071.1982f, 477.77457f, 9.636405f);
        pista01p[176] = new Vector3(2088.154f, 483.7718f, 10.303654f);
        pista01p[177] = new Vector3(2105.4182f, 488.81836f, 10.930647f);
        pista01p[178] = new Vector3(2122.936f, 492.90384f, 11.51069f);
        pista01p[179] = new Vector3(2140.6594f, 495.98712f, 12.035706f);
        pista01p[180] = new Vector3(2158.5352f, 498.0236f, 12.497184f);
        pista01p[181] = new Vector3(2176.5015f, 499.00037f, 12.888559f);
        pista01p[182] = new Vector3(2194.495f, 498.87054f, 13.201018f);
        pista01p[183] = new Vector3(2212.4463f, 497.61206f, 13.427371f);
        pista01p[184] = new Vector3(2230.283f, 495.22128f, 13.56201f);
        pista01p[185] = new Vector3(2247.9238f, 491.6579f, 13.599282f);
        pista01p[186] = new Vector3(2265.3442f, 487.13623f, 13.634355f);
        pista01p[187] = new Vector3(2282.5198f, 481.75803f, 13.72055f);
        pista01p[188] = new Vector3(2299.4158f, 475.5577f, 13.853529f);
        pista01p[189] = new Vector3(2315.9966f, 468.55945f, 14.029576f);
        pista01p[190] = new Vector3(2332.2231f, 460.77618f, 14.245453f);
        pista01p[191] = new Vector3(2348.0698f, 452.2461f, 14.496657f);
        pista01p[192] = new Vector3(2363.4912f, 442.97028f, 14.780374f);
        pista01p[193] = new Vector3(2378.461f, 432.98315f, 15.092239f);
        pista01p[194] = new Vector3(2392.9424f, 422.30078f, 15.428689f);
        pista01p[195] = new Vector3(2406.8894f, 410.9302f, 15.786283f);
        pista01p[196] = new Vector3(2420.2727f, 398.90268f, 16.1608f);
        pista01p[197] = new Vector3(2433.0461f, 386.22882f, 16.54855f);
        pista01p[198] = new Vector3(2445.157f, 372.92133f, 16.945534f);
        pista01p[199] = new Vector3(2456.567f, 359.00848f, 17.347452f);
        pista01p[200] = new Vector3(2467.2231f, 344.51007f, 17.750023f);
        pista01p[201] = new Vector3(2477.058f, 329.4427f, 18.148598f);
        pista01p[202] = new Vector3(2486.0205f, 313.84067f, 18.538366f);
        pista01p[203] = new Vector3(2494.0513f, 297.7392f, 18.91435f);
        pista01p[204] = new Vector3(2501.088f, 281.17883f, 19.271326f);
        pista01p[205] = new Vector3(2507.067f, 264.20746f, 19.603914f);
        pista01p[206] = new Vector3(2511.915f, 246.87851f, 19.906288f);
        pista01p[207] = new Vector3(2515.5874f, 229.26308f, 20.173235f);
        pista01p[208] = new Vector3(2518.0388f, 211.4365f, 20.399574f);
        // The first component peaks at 2519.234 at index 209 and decreases until index 227
        // (2463.0898). Converted x briefly runs back toward zero while the height keeps rising,
        // from about 20.6 to about 41.
        pista01p[209] = new Vector3(2519.234f, 193.48117f, 20.580515f);
        pista01p[210] = new Vector3(2519.1528f, 175.48586f, 20.711868f);
        pista01p[211] = new Vector3(2517.772f, 157.54308f, 20.78931f);
        pista01p[212] = new Vector3(2515.1323f, 139.74126f, 20.816626f);
        pista01p[213] = new Vector3(2511.6924f, 122.07471f, 20.987633f);
        pista01p[214] = new Vector3(2507.83f, 104.499695f, 21.416422f);
        pista01p[215] = new Vector3(2503.674f, 86.99814f, 22.063087f);
        pista01p[216] = new Vector3(2499.313f, 69.555176f, 22.910458f);
        pista01p[217] = new Vector3(2494.8423f, 52.149292f, 23.93115f);
        pista01p[218] = new Vector3(2490.3413f, 34.761078f, 25.111374f);
        pista01p[219] = new Vector3(2485.8892f, 17.370941f, 26.436378f);
        pista01p[220] = new Vector3(2481.563f, -0.040558f, 27.891884f);
        pista01p[221] = new Vector3(2477.4504f, -17.49289f, 29.47071f);
        pista01p[222] = new Vector3(2473.6343f, -35.002197f, 31.160322f);
        pista01p[223] = new Vector3(2470.2168f, -52.582916f, 32.95293f);
        pista01p[224] = new Vector3(2467.3096f, -70.24518f, 34.83924f);
        pista01p[225] = new Vector3(2465.0461f, -87.992096f, 36.80951f);
        pista01p[226] = new Vector3(2463.572f, -105.81311f, 38.85114f);
        pista01p[227] = new Vector3(2463.0898f, -123.68088f, 40.950222f);
        pista01p[228] = new Vector3(2463.8027f, -141.53537f, 43.0853f);
        pista01p[229] = new Vector3(2465.9517f, -159.27124f, 45.227955f);
        pista01p[230] = new Vector3(2469.7888f, -176.72125f, 47.33953f);
        pista01p[231] = new Vector3(2475.5376f, -193.64569f, 49.370083f);
        pista01p[232] = new Vector3(2483.338f, -209.7428f, 51.261322f);
        pista01p[233] = new Vector3(2493.1929f, -224.69409f, 52.95526f);
        pista01p[234] = new Vector3(2504.9424f, -238.23694f, 54.406254f);
        pista01p[235] = new Vector3(2518.2964f, -250.23071f, 55.59147f);
        pista01p[236] = new Vector3(2532.909f, -260.6848f, 56.513973f);
        pista01p[237] = new Vector3(2548.4907f, -269.65784f, 57.18478f);
        pista01p[238] = new Vector3(2564.7705f, -277.3106f, 57.63172f);
        pista01p[239] = new Vector3(2581.5574f, -283.7918f, 57.879997f);
        // Index 240 holds the largest third component in the table, 57.956867, so after conversion
        // this is the route's highest point, at Unity y of about 57.96. The height falls gradually
        // after this, with later climbs and dips.
        pista01p[240] = new Vector3(2598.704f, -289.25745f, 57.956867f);
        pista01p[241] = new Vector3(2616.1738f, -293.5746f, 57.93636f);
        pista01p[242] = new Vector3(2633.9614f, -296.27704f, 57.869404f);
        pista01p[243] = new Vector3(2651.939f, -296.703f, 57.73877f);
        pista01p[244] = new Vector3(2669.7175f, -294.10785f, 57.526768f);
        pista01p[245] = new Vector3(2686.4985f, -287.73047f, 57.21821f);
        pista01p[246] = new Vector3(2701.2336f, -277.4779f, 56.81788f);
        pista01p[247] = new Vector3(2713.3247f, -264.19183f, 56.352715f);
        pista01p[248] = new Vector3(2723.0002f, -249.04047f, 55.852406f);
        pista01p[249] = new Vector3(2730.871f, -232.86859f, 55.334946f);
        pista01p[250] = new Vector3(2737.5405f, -216.16046f, 54.808414f);
        pista01p[251] = new Vector3(2743.56f, -199.20538f, 54.275898f);
        pista01p[252] = new Vector3(2749.3926f, -182.18549f, 53.738014f);
        pista01p[253] = new Vector3(2755.484f, -165.2561f, 53.19447f);
        pista01p[254] = new Vector3(2762.3252f, -148.61938f, 52.64543f);
        pista01p[255] = new Vector3(2770.4604f, -132.58206f, 52.093292f);
        pista01p[256] = new Vector3(2780.5796f, -117.727936f, 51.546288f);
        pista01p[257] = new Vector3(2793.252f, -105.008026f, 51.024822f);
        pista01p[258] = new Vector3(2808.5503f, -95.63388f, 50.563305f);
        pista01p[259] = new Vector3(2825.6902f, -90.29355f, 50.192417f);
        pista01p[260] = new Vector3(2843.5923f, -88.70624f, 49.918808f);
        pista01p[261] = new Vector3(2861.5283f, -90.01065f, 49.72767f);
        pista01p[262] = new Vector3(2879.201f, -93.38031f, 49.599373f);
        pista01p[263] = new Vector3(2896.5273f, -98.240845f, 49.518612f);
        pista01p[264] = new Vector3(2913.4958f, -104.236725f, 49.47535f);
        pista01p[265] = new Vector3(2930.1487f, -111.064575f, 49.46035f);
        pista01p[266] = new Vector3(2946.7178f, -118.09674f, 49.435406f);
        pista01p[267] = new Vector3(2963.4973f, -124.607635f, 49.350063f);
        pista01p[268] = new Vector3(2980.4944f, -130.52713f, 49.19843f);
        pista01p[269] = new Vector3(2997.6917f, -135.83456f, 48.979156f);
        pista01p[270] = new Vector3(3015.0776f, -140.48029f, 48.68771f);
        pista01p[271] = new Vector3(3032.6343f, -144.42676f, 48.321f);
        pista01p[272] = new Vector3(3050.3364f, -147.6496f, 47.87752f);
        pista01p[273] = new Vector3(3068.1548f, -150.13544f, 47.356915f);
        pista01p[274] = new Vector3(3086.0623f, -151.84283f, 46.755928f);
        pista01p[275] = new Vector3(3104.023f, -152.78943f, 46.07738f);
        pista01p[276] = new Vector3(3122.0044f, -152.98383f, 45.323105f);
        pista01p[277] = new Vector3(3139.976f, -152.44873f, 44.49604f);
        pista01p[278] = new Vector3(3157.9104f, -151.2229f, 43.60055f);
        pista01p[279] = new Vector3(3175.787f, -149.3601f, 42.642128f);
        pista01p[280] = new Vector3(3193.5923f, -146.92426f, 41.62686f);
        pista01p[281] = new Vector3(3211.3193f, -143.99518f, 40.561966f);
        pista01p[282] = new Vector3(3228.9758f, -140.67471f, 39.45632f);
        pista01p[283] = new Vector3(3246.5737f, -137.0658f, 38.318447f);
        pista01p[284] = new Vector3(3264.1343f, -133.28918f, 37.15811f);
        pista01p[285] = new Vector3(3281.6882f, -129.48248f, 35.986355f);
        pista01p[286] = new Vector3(3299.2683f, -125.79822f, 34.81535f);
        pista01p[287] = new Vector3(3316.9094f, -122.414825f, 33.659492f);
        pista01p[288] = new Vector3(3334.6396f, -119.526245f, 32.535137f);
        pista01p[289] = new Vector3(3352.4731f, -117.354614f, 31.461842f);
        pista01p[290] = new Vector3(3370.4019f, -116.14273f, 30.462257f);
        pista01p[291] = new Vector3(3388.3745f, -116.13922f, 29.561897f);
        pista01p[292] = new Vector3(3406.2957f, -117.571014f, 28.78684f);
        pista01p[293] = new Vector3(3424.0198f, -120.606476f, 28.160618f);
        pista01p[294] = new Vector3(3441.3765f, -125.3273f, 27.700407f);
        pista01p[295] = new Vector3(3458.196f, -131.71179f, 27.414152f);
        pista01p[296] = new Vector3(3474.3613f, -139.61179f, 27.295732f);
        pista01p[297] = new Vector3(3490.019f, -148.49017f, 27.259085f);
        pista01p[298] = new Vector3(3505.657f, -157.40344f, 27.130413f);
        pista01p[299] = new Vector3(3521.3125f, -166.28229f, 26.901588f);
        pista01p[300] = new Vector3(3537.0007f, -175.10156f, 26.577972f);
        pista01p[301] = new Vector3(3552.7368f, -183.83136f, 26.161346f);
        pista01p[302] = new Vector3(3568.5376f, -192.43762f, 25.65503f);
        pista01p[303] = new Vector3(3584.4214f, -200.88458f, 25.0631f);
        pista01p[304] = new Vector3(3600.409f, -209.1275f, 24.388834f);
        pista01p[305] = new Vector3(3616.522f, -217.11401f, 23.63613f);
        pista01p[306] = new Vector3(3632.7854f, -224.78241f, 22.809599f);
        pista01p[307] = new Vector3(3649.2246f, -232.05841f, 21.91496f);
        pista01p[308] = new Vector3(3665.8643f, -238.85297f, 20.959324f);
        pista01p[309] = new Vector3(3682.733f, -245.04907f, 19.950891f);
        pista01p[310] = new Vector3(3699.8496f, -250.51385f, 18.901651f);
        pista01p[311] = new Vector3(3717.23f, -255.06f, 17.826685f);
        pista01p[312] = new Vector3(3734.8652f, -258.48065f, 16.747341f);
        pista01p[313] = new Vector3(3752.7144f, -260.50482f, 15.692536f);
        pista01p[314] = new Vector3(3770.6753f, -260.84113f, 14.700414f);
        pista01p[315] = new Vector3(3788.5662f, -259.1839f, 13.818785f);
        pista01p[316] = new Vector3(3806.1123f, -255.294f, 13.100618f);
        pista01p[317] = new Vector3(3822.972f, -249.05176f, 12.597103f);
        pista01p[318] = new Vector3(3838.8247f, -240.56036f, 12.341047f);
        pista01p[319] = new Vector3(3853.492f, -230.14258f, 12.280868f);
        pista01p[320] = new Vector3(3867.028f, -218.29327f, 12.065611f);
        pista01p[321] = new Vector3(3879.1619f, -205.01923f, 11.633923f);
        pista01p[322] = new Vector3(3889.4548f, -190.28625f, 10.985291f);
        pista01p[323] = new Vector3(3897.3613f, -174.16333f, 10.130246f);
        pista01p[324] = new Vector3(3902.2397f, -156.8977f, 9.096889f);
        // The first component peaks at 3903.5525 at index 325 and then falls to 3620.5562 by index
        // 348. This is another stretch where converted x heads back toward zero, and it spans the
        // near-zero dip at index 339.
        pista01p[325] = new Vector3(3903.5525f, -139.01642f, 7.942309f);
        pista01p[326] = new Vector3(3901.0747f, -121.26236f, 6.74667f);
        pista01p[327] = new Vector3(3895.0825f, -104.35776f, 5.59145f);
        pista01p[328] = new Vector3(3886.1753f, -88.77469f, 4.534807f);
        pista01p[329] = new Vector3(3875.049f, -74.674194f, 3.60386f);
        pista01p[330] = new Vector3(3862.292f, -62.01358f, 2.803347f);
        pista01p[331] = new Vector3(3848.3347f, -50.676636f, 2.128229f);
        pista01p[332] = new Vector3(3833.5059f, -40.49759f, 1.566626f);
        pista01p[333] = new Vector3(3818.02f, -31.33957f, 1.108008f);
        pista01p[334] = new Vector3(3802.0405f, -23.066437f, 0.740834f);
        pista01p[335] = new Vector3(3785.6719f, -15.58844f, 0.457608f);
        pista01p[336] = new Vector3(3769.0051f, -8.796417f, 0.248262f);
        pista01p[337] = new Vector3(3752.0999f, -2.619415f, 0.106313f);
        pista01p[338] = new Vector3(3735.0034f, 3.007629f, 0.025598f);
        // Index 339 is the bottom of the long descent, at 0.000988, just above zero. The very next
        // point starts climbing, so this is a single low point rather than a flat section like
        // indices 49 to 62.
        pista01p[339] = new Vector3(3717.7559f, 8.15567f, 0.000988f);
        pista01p[340] = new Vector3(3700.6829f, 13.83963f, 0.08964f);
        pista01p[341] = new Vector3(3684.2227f, 21.096558f, 0.364933f);
        pista01p[342] = new Vector3(3668.6775f, 30.134796f, 0.861881f);
        pista01p[343] = new Vector3(3654.4832f, 41.151367f, 1.620398f);
        pista01p[344] = new Vector3(3642.1384f, 54.177307f, 2.666727f);
        pista01p[345] = new Vector3(3632.2114f, 69.09955f, 4.016315f);
        pista01p[346] = new Vector3(3625.1716f, 85.55377f, 5.656055f);
        pista01p[347] = new Vector3(3621.2673f, 102.99649f, 7.546565f);
        pista01p[348] = new Vector3(3620.5562f, 120.837524f, 9.637683f);
        pista01p[349] = new Vector3(3622.8088f, 138.53468f, 11.872432f);
        pista01p[350] = new Vector3(3627.8079f, 155.64886f, 14.206785f);
        pista01p[351] = new Vector3(3635.309f, 171.816f, 16.604288f);
        pista01p[352] = new Vector3(3645.0745f, 186.71994f, 19.033972f);
        pista01p[353] = new Vector3(3656.9563f, 199.99687f, 21.466955f);
        pista01p[354] = new Vector3(3670.7444f, 211.28381f, 23.869804f);
        pista01p[355] = new Vector3(3686.2212f, 220.12648f, 26.199602f);
        pista01p[356] = new Vector3(3703.0454f, 226.05342f, 28.400555f);
        pista01p[357] = new Vector3(3720.7056f, 228.69989f, 30.409071f);
        pista01p[358] = new Vector3(3738.5713f, 227.8478f, 32.160175f);
        pista01p[359] = new Vector3(3755.999f, 223.69902f, 33.617897f);
        pista01p[360] = new Vector3(3772.5134f, 216.68097f, 34.776096f);
        pista01p[361] = new Vector3(3787.8252f, 207.28654f, 35.64865f);
        pista01p[362] = new Vector3(3801.8909f, 196.08997f, 36.27628f);
        pista01p[363] = new Vector3(3814.7422f, 183.50517f, 36.693783f);
        pista01p[364] = new Vector3(3826.4863f, 169.8737f, 36.93673f);
        pista01p[365] = new Vector3(3837.1875f, 155.4047f, 37.026863f);
        // Around indices 365 to 368 the height levels off near 37.0 to 37.1 for a few points. It
        // then climbs again to a local peak of 42.73584 at index 390.
        pista01p[366] = new Vector3(3847.471f, 140.63141f, 37.038532f);
        pista01p[367] = new Vector3(3858.3047f, 126.2594f, 37.06377f);
        pista01p[368] = new Vector3(3869.774f, 112.38899f, 37.110138f);
        pista01p[369] = new Vector3(3881.9358f, 99.12216f, 37.18016f);
        pista01p[370] = new Vector3(3894.7996f, 86.53677f, 37.27497f);
        pista01p[371] = new Vector3(3908.3933f, 74.743805f, 37.396507f);
        pista01p[372] = new Vector3(3922.725f, 63.861053f, 37.546288f);
        pista01p[373] = new Vector3(3937.7805f, 54.00583f, 37.725273f);
        pista01p[374] = new Vector3(3953.5305f, 45.30368f, 37.934124f);
        pista01p[375] = new Vector3(3969.9187f, 37.874847f, 38.172718f);
        pista01p[376] = new Vector3(3986.8552f, 31.803162f, 38.43961f);
        pista01p[377] = new Vector3(4004.2358f, 27.151733f, 38.73267f);
        pista01p[378] = new Vector3(4021.9424f, 23.958954f, 39.049023f);
        pista01p[379] = new Vector3(4039.8499f, 22.220642f, 39.384903f);
        pista01p[380] = new Vector3(4057.839f, 21.894806f, 39.73608f);
        pista01p[381] = new Vector3(4075.8027f, 22.910461f, 40.098015f);
        pista01p[382] = new Vector3(4093.6516f, 25.177002f, 40.466106f);
        pista01p[383] = new Vector3(4111.3145f, 28.608856f, 40.83573f);
        pista01p[384] = new Vector3(4128.7397f, 33.096344f, 41.202003f);
        pista01p[385] = new Vector3(4145.8867f, 38.5513f, 41.55942f);
        pista01p[386] = new Vector3(4162.736f, 44.87094f, 41.901447f);
        pista01p[387] = new Vector3(4179.2725f, 51.969543f, 42.218586f);
        pista01p[388] = new Vector3(4195.501f, 59.747406f, 42.495186f);
        pista01p[389] = new Vector3(4211.458f, 68.0744f, 42.696415f);
        pista01p[390] = new Vector3(4227.309f, 76.603546f, 42.73584f);
        pista01p[391] = new Vector3(4243.22f, 85.016785f, 42.71159f);
        pista01p[392] = new Vector3(4259.163f, 93.3732f, 42.660904f);
        pista01p[393] = new Vector3(4275.0835f, 101.77341f, 42.582455f);
        pista01p[394] = new Vector3(4290.897f, 110.36969f, 42.475235f);
        pista01p[395] = new Vector3(4306.4717f, 119.39047f, 42.33928f);
        pista01p[396] = new Vector3(4321.575f, 129.17549f, 42.176384f);
        pista01p[397] = new Vector3(4335.791f, 140.20062f, 41.99286f);
        pista01p[398] = new Vector3(4348.3965f, 153.02078f, 41.803967f);
        pista01p[399] = new Vector3(4358.3774f, 167.95981f, 41.637547f);
        pista01p[400] = new Vector3(4364.949f, 184.68059f, 41.525272f);
        pista01p[401] = new Vector3(4368.211f, 202.36053f, 41.482346f);
        // From index 402 the height drops faster than in most of the table, by about 1 to 2.6
        // units per step (41.18, 40.14, 38.46, 36.33). It reaches 19.72 at index 414, and a second
        // slope then carries it down to 0 by index 430.
        pista01p[402] = new Vector3(4371.12f, 220.0921f, 41.184387f);
        pista01p[403] = new Vector3(4377.587f, 236.82123f, 40.13867f);
        pista01p[404] = new Vector3(4387.244f, 251.88434f, 38.46313f);
        pista01p[405] = new Vector3(4399.462f, 264.89713f, 36.328827f);
        pista01p[406] = new Vector3(4413.6353f, 275.69226f, 33.901722f);
        pista01p[407] = new Vector3(4429.266f, 284.20587f, 31.325712f);
        pista01p[408] = new Vector3(4445.957f, 290.3811f, 28.72615f);
        pista01p[409] = new Vector3(4463.3696f, 294.11752f, 26.221111f);
        pista01p[410] = new Vector3(4481.171f, 295.24182f, 23.934692f);
        pista01p[411] = new Vector3(4498.9614f, 293.51132f, 22.009455f);
        pista01p[412] = new Vector3(4516.2114f, 288.66223f, 20.610996f);
        pista01p[413] = new Vector3(4532.211f, 280.518f, 19.917313f);
        pista01p[414] = new Vector3(4546.5986f, 269.7159f, 19.721407f);
        pista01p[415] = new Vector3(4560.472f, 258.26758f, 19.057148f);
        pista01p[416] = new Vector3(4574.1284f, 246.5888f, 18.00736f);
        pista01p[417] = new Vector3(4587.721f, 234.86386f, 16.684906f);
        pista01p[418] = new Vector3(4601.372f, 223.22902f, 15.171209f);
        pista01p[419] = new Vector3(4615.1797f, 211.79945f, 13.527611f);
        pista01p[420] = new Vector3(4629.2305f, 200.68306f, 11.804735f);
        pista01p[421] = new Vector3(4643.6016f, 189.98851f, 10.047404f);
        pista01p[422] = new Vector3(4658.358f, 179.83298f, 8.298068f);
        pista01p[423] = new Vector3(4673.558f, 170.34671f, 6.599158f);
        pista01p[424] = new Vector3(4689.2476f, 161.67546f, 4.994617f);
        pista01p[425] = new Vector3(4705.451f, 153.98311f, 3.53124f);
        pista01p[426] = new Vector3(4722.1694f, 147.44743f, 2.258396f);
        pista01p[427] = new Vector3(4739.3687f, 142.25642f, 1.227564f);
        pista01p[428] = new Vector3(4756.967f, 138.57887f, 0.486614f);
        pista01p[429] = new Vector3(4774.84f, 136.55106f, 0.076396f);
        // Indices 430 through 475 form a final flat stretch at height 0, each step again about 18
        // units in the first component. The second component stays near 136: it dips to its lowest
        // value of this stretch, 135.74304, at index 448 and rises back to 136.13336 at the end.
        pista01p[430] = new Vector3(4792.8306f, 136.13426f, 0f);
        pista01p[431] = new Vector3(4810.831f, 136.08444f, 0f);
        pista01p[432] = new Vector3(4828.83f, 136.03893f, 0f);
        pista01p[433] = new Vector3(4846.8306f, 135.99759f, 0f);
        pista01p[434] = new Vector3(4864.8306f, 135.96007f, 0f);
        pista01p[435] = new Vector3(4882.83f, 135.92624f, 0f);
        pista01p[436] = new Vector3(4900.8306f, 135.89589f, 0f);
        pista01p[437] = new Vector3(4918.8306f, 135.86873f, 0f);
        pista01p[438] = new Vector3(4936.83f, 135.84477f, 0f);
        pista01p[439] = new Vector3(4954.83f, 135.8237f, 0f);
        pista01p[440] = new Vector3(4972.8306f, 135.8053f, 0f);
        pista01p[441] = new Vector3(4990.83f, 135.78967f, 0f);
        pista01p[442] = new Vector3(5008.83f, 135.77649f, 0f);
        pista01p[443] = new Vector3(5026.8306f, 135.76567f, 0f);
        pista01p[444] = new Vector3(5044.83f, 135.75705f, 0f);
        pista01p[445] = new Vector3(5062.83f, 135.75067f, 0f);
        pista01p[446] = new Vector3(5080.8306f, 135.74625f, 0f);
        pista01p[447] = new Vector3(5098.83f, 135.74376f, 0f);
        pista01p[448] = new Vector3(5116.83f, 135.74304f, 0f);
        pista01p[449] = new Vector3(5134.8306f, 135.74405f, 0f);
        pista01p[450] = new Vector3(5152.83f, 135.74675f, 0f);
        pista01p[451] = new Vector3(5170.83f, 135.75098f, 0f);
        pista01p[452] = new Vector3(5188.8306f, 135.75664f, 0f);
        pista01p[453] = new Vector3(5206.83f, 135.76369f, 0f);
        pista01p[454] = new Vector3(5224.83f, 135.77205f, 0f);
        pista01p[455] = new Vector3(5242.8306f, 135.78163f, 0f);
        pista01p[456] = new Vector3(5260.83f, 135.79231f, 0f);
        pista01p[457] = new Vector3(5278.83f, 135.80415f, 0f);
        pista01p[458] = new Vector3(5296.8306f, 135.81697f, 0f);
        pista01p[459] = new Vector3(5314.83f, 135.8308f, 0f);
        pista01p[460] = new Vector3(5332.83f, 135.84549f, 0f);
        pista01p[461] = new Vector3(5350.8306f, 135.86098f, 0f);
        pista01p[462] = new Vector3(5368.83f, 135.87726f, 0f);
        pista01p[463] = new Vector3(5386.83f, 135.89427f, 0f);
        pista01p[464] = new Vector3(5404.8306f, 135.91193f, 0f);
        pista01p[465] = new Vector3(5422.83f, 135.93013f, 0f);
        pista01p[466] = new Vector3(5440.83f, 135.9489f, 0f);
        pista01p[467] = new Vector3(5458.8306f, 135.96817f, 0f);
        pista01p[468] = new Vector3(5476.83f, 135.98787f, 0f);
        pista01p[469] = new Vector3(5494.83f, 136.00792f, 0f);
        pista01p[470] = new Vector3(5512.8306f, 136.02832f, 0f);
        pista01p[471] = new Vector3(5530.83f, 136.04898f, 0f);
        pista01p[472] = new Vector3(5548.83f, 136.06989f, 0f);
        pista01p[473] = new Vector3(5566.83f, 136.09093f, 0f);
        pista01p[474] = new Vector3(5584.83f, 136.11212f, 0f);
        // This last point, (5602.83, 136.13336, 0), becomes (-5602.83, 0, -136.13336) after
        // conversion. Both the loop and GoSpline receive the whole array, so this is the final
        // node. It lies about 5600 units from index 0, so the node list does not come back to its
        // start.
        pista01p[475] = new Vector3(5602.83f, 136.13336f, 0f);

        // Holds the old y for the swap. The loop overwrites y with z before it writes z, so
        // without this saved copy the new z would receive the already-replaced value instead of
        // the original y.
        float y;
        // Looping to pista01p.Length instead of a literal keeps the loop in step with the
        // allocation size. Vector3 is a struct, but indexing an array gives the element itself, so
        // the assignments to .x, .y and .z below change the stored points in place. The same
        // pattern on a List<Vector3> indexer would not compile, because that indexer returns a
        // copy.
        for (int i = 0; i < pista01p.Length; ++i)
        {
            // Together with the next three lines this maps (x, y, z) to (-x, z, -y). The map's
            // determinant is -1, so it is a mirror and not only a rotation. Running the loop twice
            // gives (x, -y, -z), not the original, so it must run exactly once per freshly filled
            // array.
            pista01p[i].x = -pista01p[i].x;
            y = pista01p[i].y;
            // The table's third component becomes Unity's y, the vertical axis. That is why the
            // table comments above read heights from the third value.
            pista01p[i].y = pista01p[i].z;
            // The saved y is negated rather than copied, so negative table values become positive
            // converted z. For index 100, (1511.3926, -425.82428, 38.55344) ends as (-1511.3926,
            // 38.55344, 425.82428).
            pista01p[i].z = -y;
        }
        // The spline is created only after the loop has converted every point, so it is built from
        // converted coordinates. Constructing it before the loop would hand it the table's raw
        // axis order. The second argument is passed as false. Because path is static, the new
        // spline replaces any earlier one for all code that reads this field.
        path = new GoSpline(pista01p, false);
        // buildPath runs right after construction, on the fully converted node set, before the
        // method returns. Any caller that reads path after iniciaPista01 finishes therefore gets a
        // spline on which buildPath has already been called.
        path.buildPath();
    }
}
