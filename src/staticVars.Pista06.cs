/*
 * Loads a fixed list of 439 three-dimensional points into the shared static array pista01p,
 * reorients them, and builds the shared static path spline from them. The points are written one
 * by one from the highest index down to zero. A single loop then mirrors each x, moves each third
 * component into y and puts the negated old y into z, so the data's third axis lands on Unity's
 * vertical axis. Only after that loop is a GoSpline built from the array and buildPath called on
 * it, so the spline is given the final coordinates. Both pista01p and path are replaced outright,
 * discarding whatever they held before.
 */
using UnityEngine;

public static partial class staticVars {

	/// <summary>
	/// Takes no input and returns nothing; its whole effect is on the static fields pista01p and
	/// path. Each call allocates a fresh array and refills it from the literals below. Because of
	/// that, the transform loop always starts from raw values and never from points it has already
	/// mirrored.
	/// </summary>
	private static void iniciaPista06() {
		// The length 439 is one more than the highest index written below (438). Shrinking it
		// would throw IndexOutOfRangeException at the first assignment. Growing it would leave
		// extra slots at Vector3.zero, which the loop maps to zero again and which would still be
		// handed to the spline.
		pista01p = new Vector3[439];
		
		// Indices 438 down to 426 form a straight run: y stays at -64.61305, z stays at 0, and x
		// rises by exactly 20 per step as the index falls, e.g. -2873.9207 at 438 to -2853.9207 at
		// 437. After the loop, index 438 becomes (2873.9207, 0, 64.61305).
		pista01p[438] = new Vector3(-2873.9207f,-64.61305f,0f);
		pista01p[437] = new Vector3(-2853.9207f,-64.61305f,0f);
		pista01p[436] = new Vector3(-2833.9207f,-64.61305f,0f);
		pista01p[435] = new Vector3(-2813.9207f,-64.61305f,0f);
		pista01p[434] = new Vector3(-2793.9207f,-64.61305f,0f);
		pista01p[433] = new Vector3(-2773.9207f,-64.61305f,0f);
		pista01p[432] = new Vector3(-2753.9207f,-64.61305f,0f);
		pista01p[431] = new Vector3(-2733.9207f,-64.61305f,0f);
		pista01p[430] = new Vector3(-2713.9207f,-64.61305f,0f);
		pista01p[429] = new Vector3(-2693.9207f,-64.61305f,0f);
		pista01p[428] = new Vector3(-2673.9207f,-64.61305f,0f);
		pista01p[427] = new Vector3(-2653.9207f,-64.61305f,0f);
		pista01p[426] = new Vector3(-2633.9207f,-64.61305f,0f);
		// The third component leaves zero here (0.094972 at 425) and climbs to 34.76416 at index
		// 397. Because the loop later moves it into y, this stretch is a rise of about 35 units
		// over roughly 28 points.
		pista01p[425] = new Vector3(-2613.922f,-64.737686f,0.094972f);
		pista01p[424] = new Vector3(-2593.9363f,-65.259f,0.4823337f);
		pista01p[423] = new Vector3(-2573.9858f,-66.36172f,1.296683f);
		pista01p[422] = new Vector3(-2554.0864f,-67.94645f,2.509079f);
		pista01p[421] = new Vector3(-2534.234f,-69.82132f,4.0440545f);
		pista01p[420] = new Vector3(-2514.4146f,-71.81536f,5.8383837f);
		pista01p[419] = new Vector3(-2494.61f,-73.74906f,7.849186f);
		pista01p[418] = new Vector3(-2474.8f,-75.45599f,10.004527f);
		pista01p[417] = new Vector3(-2454.972f,-76.77307f,12.256649f);
		pista01p[416] = new Vector3(-2435.1208f,-77.52281f,14.556146f);
		pista01p[415] = new Vector3(-2415.2573f,-77.50699f,16.849337f);
		pista01p[414] = new Vector3(-2395.4158f,-76.501625f,19.075058f);
		pista01p[413] = new Vector3(-2375.6665f,-74.2566f,21.161766f);
		pista01p[412] = new Vector3(-2356.1323f,-70.50327f,23.02609f);
		pista01p[411] = new Vector3(-2337.0278f,-64.91674f,24.610962f);
		pista01p[410] = new Vector3(-2318.6675f,-57.18339f,25.947563f);
		pista01p[409] = new Vector3(-2301.3235f,-47.32929f,27.140291f);
		pista01p[408] = new Vector3(-2284.9941f,-35.84262f,28.2389f);
		pista01p[407] = new Vector3(-2269.5112f,-23.223537f,29.248545f);
		pista01p[406] = new Vector3(-2254.7249f,-9.78791f,30.171022f);
		pista01p[405] = new Vector3(-2240.4155f,4.15819f,31.017027f);
		pista01p[404] = new Vector3(-2226.4233f,18.426693f,31.791338f);
		pista01p[403] = new Vector3(-2212.6045f,32.86744f,32.494976f);
		pista01p[402] = new Vector3(-2198.8103f,47.335243f,33.126175f);
		pista01p[401] = new Vector3(-2184.8706f,61.665367f,33.67954f);
		pista01p[400] = new Vector3(-2170.575f,75.639915f,34.14446f);
		pista01p[399] = new Vector3(-2155.6494f,88.931755f,34.50236f);
		pista01p[398] = new Vector3(-2139.7434f,101.00374f,34.722153f);
		// Index 397 holds a local maximum of the third component, 34.76416, between 34.722153 at
		// 398 and 34.608604 at 396. From here it falls again.
		pista01p[397] = new Vector3(-2122.5488f,111.11599f,34.76416f);
		pista01p[396] = new Vector3(-2104.1165f,118.81926f,34.608604f);
		pista01p[395] = new Vector3(-2084.975f,124.552826f,34.273804f);
		pista01p[394] = new Vector3(-2065.3362f,128.26076f,33.71166f);
		pista01p[393] = new Vector3(-2045.4252f,129.96074f,32.900333f);
		pista01p[392] = new Vector3(-2025.5027f,128.76166f,31.700226f);
		pista01p[391] = new Vector3(-2005.9323f,125.046005f,30.137653f);
		pista01p[390] = new Vector3(-1987.1132f,118.68114f,28.17096f);
		pista01p[389] = new Vector3(-1969.3851f,109.830246f,25.806307f);
		pista01p[388] = new Vector3(-1952.8936f,98.914406f,23.089928f);
		pista01p[387] = new Vector3(-1938.6045f,85.467354f,19.943697f);
		pista01p[386] = new Vector3(-1927.3608f,69.46106f,16.385378f);
		pista01p[385] = new Vector3(-1918.8517f,51.79791f,12.589695f);
		pista01p[384] = new Vector3(-1911.9805f,33.42442f,8.724029f);
		pista01p[383] = new Vector3(-1906.0045f,14.736156f,4.849887f);
		// Between 382 (0.995147) and 381 (-2.8199873) the third component changes sign, so after
		// the swap this part of the path sits below the height of the flat run at 438 to 426.
		pista01p[382] = new Vector3(-1900.3959f,-4.0703826f,0.995147f);
		pista01p[381] = new Vector3(-1894.7311f,-22.868065f,-2.8199873f);
		pista01p[380] = new Vector3(-1888.6072f,-41.53308f,-6.575255f);
		pista01p[379] = new Vector3(-1881.6847f,-59.930725f,-10.247005f);
		pista01p[378] = new Vector3(-1873.5776f,-77.854866f,-13.794062f);
		pista01p[377] = new Vector3(-1863.8494f,-94.97275f,-17.14897f);
		pista01p[376] = new Vector3(-1852.0509f,-110.7583f,-20.205477f);
		pista01p[375] = new Vector3(-1837.8539f,-124.46166f,-22.81401f);
		pista01p[374] = new Vector3(-1821.393f,-135.47772f,-24.855873f);
		pista01p[373] = new Vector3(-1803.3711f,-143.94467f,-26.36293f);
		pista01p[372] = new Vector3(-1784.5762f,-150.65761f,-27.499866f);
		pista01p[371] = new Vector3(-1765.3849f,-156.20296f,-28.389235f);
		pista01p[370] = new Vector3(-1745.9493f,-160.86118f,-29.089918f);
		pista01p[369] = new Vector3(-1726.3354f,-164.73367f,-29.622505f);
		pista01p[368] = new Vector3(-1706.5696f,-167.76462f,-29.973795f);
		pista01p[367] = new Vector3(-1686.7363f,-170.32584f,-30.222317f);
		pista01p[366] = new Vector3(-1666.8523f,-172.46645f,-30.378597f);
		// Index 365 is the low point of this dip at -30.392939, flanked by -30.378597 at 366 and
		// -30.305155 at 364. After the loop this point becomes (1646.9113, -30.392939, 173.96931).
		pista01p[365] = new Vector3(-1646.9113f,-173.96931f,-30.392939f);
		pista01p[364] = new Vector3(-1626.94f,-175.02008f,-30.305155f);
		pista01p[363] = new Vector3(-1606.9532f,-175.69972f,-30.132732f);
		pista01p[362] = new Vector3(-1586.9589f,-175.87076f,-29.842985f);
		pista01p[361] = new Vector3(-1566.9688f,-175.49184f,-29.424473f);
		pista01p[360] = new Vector3(-1546.9967f,-174.62073f,-28.888845f);
		pista01p[359] = new Vector3(-1527.0586f,-173.22821f,-28.2281f);
		pista01p[358] = new Vector3(-1507.1881f,-171.15848f,-27.40336f);
		pista01p[357] = new Vector3(-1487.4521f,-168.12785f,-26.343666f);
		pista01p[356] = new Vector3(-1467.9498f,-163.94937f,-25.008825f);
		pista01p[355] = new Vector3(-1449.0854f,-157.54219f,-23.251524f);
		pista01p[354] = new Vector3(-1431.8164f,-147.72546f,-20.954208f);
		pista01p[353] = new Vector3(-1416.4802f,-135.22198f,-18.235937f);
		pista01p[352] = new Vector3(-1402.9655f,-120.83203f,-15.210366f);
		pista01p[351] = new Vector3(-1390.8196f,-105.298f,-11.961828f);
		pista01p[350] = new Vector3(-1379.601f,-89.10773f,-8.532561f);
		pista01p[349] = new Vector3(-1368.8707f,-72.618095f,-4.939096f);
		pista01p[348] = new Vector3(-1358.1683f,-56.14666f,-1.182199f);
		// The sign flips back between 348 (-1.182199) and 347 (2.745571), starting the longest
		// climb in the list.
		pista01p[347] = new Vector3(-1346.9862f,-40.047092f,2.745571f);
		pista01p[346] = new Vector3(-1334.7456f,-24.805777f,6.84766f);
		pista01p[345] = new Vector3(-1320.7683f,-11.235909f,11.095128f);
		pista01p[344] = new Vector3(-1304.2704f,-0.824283f,15.368464f);
		pista01p[343] = new Vector3(-1285.4523f,4.64475f,19.365557f);
		pista01p[342] = new Vector3(-1266.1041f,7.927044f,23.176504f);
		pista01p[341] = new Vector3(-1246.5764f,10.042615f,26.915821f);
		pista01p[340] = new Vector3(-1226.9413f,10.826271f,30.575153f);
		pista01p[339] = new Vector3(-1207.2909f,10.13508f,34.143185f);
		pista01p[338] = new Vector3(-1187.7433f,7.870037f,37.6006f);
		pista01p[337] = new Vector3(-1168.442f,3.9331763f,40.920452f);
		pista01p[336] = new Vector3(-1149.5558f,-1.758766f,44.072422f);
		pista01p[335] = new Vector3(-1131.2668f,-9.236839f,47.025867f);
		pista01p[334] = new Vector3(-1113.7535f,-18.467976f,49.753532f);
		pista01p[333] = new Vector3(-1097.1674f,-29.350899f,52.235638f);
		pista01p[332] = new Vector3(-1081.6177f,-41.730434f,54.462074f);
		pista01p[331] = new Vector3(-1067.2318f,-55.48557f,56.417435f);
		pista01p[330] = new Vector3(-1054.0553f,-70.42697f,58.105778f);
		pista01p[329] = new Vector3(-1042.5719f,-86.71558f,59.504765f);
		pista01p[328] = new Vector3(-1032.3492f,-103.85093f,60.7122f);
		pista01p[327] = new Vector3(-1023.24475f,-121.6157f,61.76133f);
		pista01p[326] = new Vector3(-1015.1777f,-139.88509f,62.6574f);
		pista01p[325] = new Vector3(-1007.7088f,-158.4196f,63.462902f);
		pista01p[324] = new Vector3(-1000.71875f,-177.13959f,64.18967f);
		pista01p[323] = new Vector3(-994.20886f,-196.03935f,64.83421f);
		pista01p[322] = new Vector3(-987.8558f,-214.9925f,65.44712f);
		pista01p[321] = new Vector3(-981.8357f,-234.05707f,65.98806f);
		pista01p[320] = new Vector3(-975.87476f,-253.14075f,66.51398f);
		pista01p[319] = new Vector3(-970.0538f,-272.26907f,66.98782f);
		pista01p[318] = new Vector3(-964.2866f,-291.4145f,67.441696f);
		pista01p[317] = new Vector3(-958.50366f,-310.55502f,67.86797f);
		pista01p[316] = new Vector3(-952.70526f,-329.69202f,68.2681f);
		pista01p[315] = new Vector3(-946.85f,-348.8119f,68.65607f);
		pista01p[314] = new Vector3(-940.8372f,-367.883f,69.019745f);
		pista01p[313] = new Vector3(-934.7553f,-386.93262f,69.373825f);
		pista01p[312] = new Vector3(-928.3843f,-405.88544f,69.71245f);
		pista01p[311] = new Vector3(-921.77936f,-424.7604f,70.03853f);
		pista01p[310] = new Vector3(-914.88293f,-443.52725f,70.35922f);
		pista01p[309] = new Vector3(-907.4975f,-462.11084f,70.67075f);
		pista01p[308] = new Vector3(-899.79114f,-480.5574f,70.980225f);
		pista01p[307] = new Vector3(-891.2265f,-498.6278f,71.2877f);
		pista01p[306] = new Vector3(-882.3656f,-516.54724f,71.59523f);
		pista01p[305] = new Vector3(-871.8382f,-533.5492f,71.91321f);
		pista01p[304] = new Vector3(-860.473f,-550.00287f,72.240654f);
		pista01p[303] = new Vector3(-847.46136f,-565.1758f,72.58413f);
		pista01p[302] = new Vector3(-832.49396f,-578.3887f,72.97805f);
		pista01p[301] = new Vector3(-816.2678f,-590.043f,73.41458f);
		pista01p[300] = new Vector3(-799.09875f,-600.2557f,73.888565f);
		pista01p[299] = new Vector3(-780.994f,-608.6586f,74.38883f);
		pista01p[298] = new Vector3(-762.19885f,-615.43036f,74.89383f);
		pista01p[297] = new Vector3(-742.99146f,-620.94653f,75.38664f);
		pista01p[296] = new Vector3(-723.4847f,-625.28326f,75.85566f);
		pista01p[295] = new Vector3(-703.73505f,-628.33093f,76.28109f);
		pista01p[294] = new Vector3(-683.82446f,-630.1488f,76.64345f);
		pista01p[293] = new Vector3(-663.85504f,-631.16656f,76.949196f);
		pista01p[292] = new Vector3(-643.86053f,-631.37f,77.18891f);
		// The largest third component in the list is here at index 291, 77.29157, just above 290
		// (77.28564) and 292 (77.18891). After the loop it becomes the highest y of the whole
		// point set.
		pista01p[291] = new Vector3(-623.8874f,-630.34436f,77.29157f);
		pista01p[290] = new Vector3(-603.96173f,-628.6205f,77.28564f);
		pista01p[289] = new Vector3(-584.10504f,-626.2431f,77.167435f);
		pista01p[288] = new Vector3(-564.3692f,-623.03467f,76.875854f);
		pista01p[287] = new Vector3(-544.78925f,-619.0098f,76.36522f);
		pista01p[286] = new Vector3(-525.3785f,-614.26306f,75.62017f);
		pista01p[285] = new Vector3(-506.18167f,-608.76807f,74.58737f);
		pista01p[284] = new Vector3(-487.32867f,-602.28314f,73.16624f);
		pista01p[283] = new Vector3(-469.2401f,-594.0924f,71.24059f);
		pista01p[282] = new Vector3(-452.57928f,-583.44556f,68.785675f);
		pista01p[281] = new Vector3(-437.77588f,-570.37054f,65.9091f);
		pista01p[280] = new Vector3(-424.72488f,-555.577f,62.73867f);
		pista01p[279] = new Vector3(-413.20715f,-539.58405f,59.363865f);
		pista01p[278] = new Vector3(-402.76532f,-522.89056f,55.856388f);
		pista01p[277] = new Vector3(-393.07898f,-505.76678f,52.259228f);
		pista01p[276] = new Vector3(-383.7874f,-488.43777f,48.605152f);
		pista01p[275] = new Vector3(-374.67197f,-471.0242f,44.908028f);
		pista01p[274] = new Vector3(-365.52795f,-453.6322f,41.178482f);
		pista01p[273] = new Vector3(-356.10916f,-436.39438f,37.42483f);
		pista01p[272] = new Vector3(-346.092f,-419.50415f,33.66488f);
		pista01p[271] = new Vector3(-335.18958f,-403.17392f,29.92446f);
		pista01p[270] = new Vector3(-323.1482f,-387.6618f,26.238281f);
		pista01p[269] = new Vector3(-309.6697f,-373.36548f,22.662477f);
		pista01p[268] = new Vector3(-294.49765f,-360.82962f,19.269184f);
		pista01p[267] = new Vector3(-277.55392f,-350.7109f,16.076881f);
		pista01p[266] = new Vector3(-259.12134f,-343.5696f,13.036528f);
		pista01p[265] = new Vector3(-239.89316f,-338.96027f,10.110416f);
		pista01p[264] = new Vector3(-220.29501f,-336.21048f,7.313563f);
		pista01p[263] = new Vector3(-200.53275f,-334.81268f,4.641882f);
		pista01p[262] = new Vector3(-180.70517f,-334.40433f,2.09649f);
		// The third component drops below zero between 262 (2.09649) and 261 (-0.342311), heading
		// into a second dip of about -30.
		pista01p[261] = new Vector3(-160.85591f,-334.52414f,-0.342311f);
		pista01p[260] = new Vector3(-140.99683f,-334.78445f,-2.698215f);
		pista01p[259] = new Vector3(-121.12912f,-334.91412f,-4.985477f);
		pista01p[258] = new Vector3(-101.256966f,-334.665f,-7.211681f);
		pista01p[257] = new Vector3(-81.40292f,-333.72742f,-9.379174f);
		pista01p[256] = new Vector3(-61.63415f,-331.64337f,-11.482911f);
		pista01p[255] = new Vector3(-42.10654f,-327.87424f,-13.519022f);
		pista01p[254] = new Vector3(-23.05442f,-322.11145f,-15.474498f);
		pista01p[253] = new Vector3(-4.962905f,-313.79007f,-17.307043f);
		pista01p[252] = new Vector3(11.701223f,-302.8958f,-18.98116f);
		pista01p[251] = new Vector3(26.480522f,-289.56018f,-20.464296f);
		pista01p[250] = new Vector3(39.04188f,-274.11276f,-21.734844f);
		pista01p[249] = new Vector3(49.075783f,-256.9152f,-22.77293f);
		pista01p[248] = new Vector3(57.52743f,-238.82018f,-23.660072f);
		pista01p[247] = new Vector3(64.951546f,-220.2756f,-24.442598f);
		pista01p[246] = new Vector3(71.3493f,-201.34773f,-25.114006f);
		pista01p[245] = new Vector3(77.02792f,-182.18054f,-25.702566f);
		pista01p[244] = new Vector3(82.30737f,-162.90092f,-26.237719f);
		pista01p[243] = new Vector3(87.01999f,-143.46948f,-26.69031f);
		pista01p[242] = new Vector3(91.63464f,-124.01412f,-27.120958f);
		pista01p[241] = new Vector3(95.95498f,-104.49004f,-27.484657f);
		pista01p[240] = new Vector3(100.26526f,-84.96285f,-27.833296f);
		pista01p[239] = new Vector3(104.53803f,-65.426994f,-28.126566f);
		pista01p[238] = new Vector3(108.87964f,-45.905964f,-28.404495f);
		pista01p[237] = new Vector3(113.408554f,-26.427094f,-28.644869f);
		pista01p[236] = new Vector3(118.14469f,-6.9973693f,-28.864773f);
		pista01p[235] = new Vector3(123.23708f,12.341096f,-29.058182f);
		pista01p[234] = new Vector3(128.80247f,31.548254f,-29.22785f);
		pista01p[233] = new Vector3(134.89514f,50.594437f,-29.377142f);
		pista01p[232] = new Vector3(141.83124f,69.34031f,-29.502407f);
		pista01p[231] = new Vector3(149.8038f,87.67731f,-29.604849f);
		pista01p[230] = new Vector3(158.88647f,105.463165f,-29.688057f);
		pista01p[229] = new Vector3(170.01022f,122.0419f,-29.741938f);
		pista01p[228] = new Vector3(183.37933f,136.88484f,-29.773247f);
		pista01p[227] = new Vector3(198.80139f,149.60803f,-29.802023f);
		pista01p[226] = new Vector3(215.98521f,159.84134f,-29.847025f);
		pista01p[225] = new Vector3(234.33136f,167.7815f,-29.927423f);
		pista01p[224] = new Vector3(253.32779f,174.00247f,-30.012604f);
		pista01p[223] = new Vector3(272.67383f,179.0491f,-30.09179f);
		pista01p[222] = new Vector3(292.29123f,182.89061f,-30.155966f);
		// Index 221 is the bottom of that dip at -30.186321, with -30.155966 at 222 and -30.183784
		// at 220 on either side.
		pista01p[221] = new Vector3(312.11136f,185.48128f,-30.186321f);
		pista01p[220] = new Vector3(332.03476f,187.19894f,-30.183784f);
		pista01p[219] = new Vector3(352.00735f,188.06396f,-30.137302f);
		pista01p[218] = new Vector3(372.0028f,187.98264f,-30.029531f);
		pista01p[217] = new Vector3(391.98578f,187.22444f,-29.866184f);
		pista01p[216] = new Vector3(411.92584f,185.79108f,-29.63837f);
		pista01p[215] = new Vector3(431.76358f,183.28152f,-29.287888f);
		pista01p[214] = new Vector3(451.5291f,180.26439f,-28.865128f);
		pista01p[213] = new Vector3(471.16125f,176.48396f,-28.332155f);
		pista01p[212] = new Vector3(490.53012f,171.55296f,-27.597008f);
		pista01p[211] = new Vector3(509.69305f,165.90105f,-26.719921f);
		pista01p[210] = new Vector3(528.54034f,159.31087f,-25.64707f);
		pista01p[209] = new Vector3(546.7625f,151.23485f,-24.226952f);
		pista01p[208] = new Vector3(564.1899f,141.6317f,-22.416267f);
		pista01p[207] = new Vector3(580.1042f,129.86996f,-20.095324f);
		pista01p[206] = new Vector3(593.38837f,115.39465f,-17.209766f);
		pista01p[205] = new Vector3(603.45447f,98.551285f,-13.887851f);
		pista01p[204] = new Vector3(610.667f,80.279686f,-10.333428f);
		pista01p[203] = new Vector3(615.6956f,61.295033f,-6.673716f);
		pista01p[202] = new Vector3(618.86224f,41.90217f,-2.963294f);
		// The sign turns positive again between 202 (-2.963294) and 201 (0.749527). The rise
		// continues up to the peak at index 180.
		pista01p[201] = new Vector3(621.16437f,22.38498f,0.749527f);
		pista01p[200] = new Vector3(622.8246f,2.802646f,4.462540f);
		pista01p[199] = new Vector3(623.8496f,-16.8237f,8.168365f);
		pista01p[198] = new Vector3(624.6521f,-36.46286f,11.864358f);
		pista01p[197] = new Vector3(625.3396f,-56.1071f,15.553874f);
		pista01p[196] = new Vector3(626.08167f,-75.75245f,19.231255f);
		pista01p[195] = new Vector3(627.0529f,-95.38949f,22.897228f);
		pista01p[194] = new Vector3(628.3379f,-115.00901f,26.553701f);
		pista01p[193] = new Vector3(630.23035f,-134.57617f,30.189741f);
		pista01p[192] = new Vector3(633.2513f,-154.00806f,33.785583f);
		pista01p[191] = new Vector3(637.6109f,-173.18895f,37.32776f);
		pista01p[190] = new Vector3(643.8622f,-191.85703f,40.76292f);
		pista01p[189] = new Vector3(653.10333f,-209.30428f,43.954903f);
		pista01p[188] = new Vector3(666.376f,-224.01143f,46.592514f);
		pista01p[187] = new Vector3(682.36835f,-235.778f,48.584877f);
		pista01p[186] = new Vector3(699.6958f,-245.60506f,50.113873f);
		pista01p[185] = new Vector3(717.958f,-253.62222f,51.22611f);
		pista01p[184] = new Vector3(736.7763f,-260.31656f,52.05197f);
		pista01p[183] = new Vector3(755.93567f,-265.99554f,52.669907f);
		pista01p[182] = new Vector3(775.34546f,-270.7718f,53.109562f);
		pista01p[181] = new Vector3(794.9807f,-274.4987f,53.355824f);
		// Index 180 holds a local maximum of 53.417698, with 53.355824 at 181 and 53.36268 at 179.
		// After this the third component falls steadily for about 30 points.
		pista01p[180] = new Vector3(814.79974f,-277.1577f,53.417698f);
		pista01p[179] = new Vector3(834.7028f,-279.08643f,53.36268f);
		pista01p[178] = new Vector3(854.6648f,-280.18066f,53.17999f);
		pista01p[177] = new Vector3(874.6584f,-280.0714f,52.82636f);
		pista01p[176] = new Vector3(894.61975f,-278.9443f,52.341072f);
		pista01p[175] = new Vector3(914.4893f,-276.75f,51.7252f);
		pista01p[174] = new Vector3(934.1731f,-273.30093f,50.96409f);
		pista01p[173] = new Vector3(953.3682f,-267.8231f,49.992886f);
		pista01p[172] = new Vector3(971.8441f,-260.31247f,48.826897f);
		pista01p[171] = new Vector3(989.0463f,-250.30951f,47.444424f);
		pista01p[170] = new Vector3(1003.626f,-236.955f,45.761242f);
		pista01p[169] = new Vector3(1014.3543f,-220.4161f,43.77772f);
		pista01p[168] = new Vector3(1021.48846f,-201.94077f,41.608536f);
		pista01p[167] = new Vector3(1026.162f,-182.65028f,39.366993f);
		pista01p[166] = new Vector3(1029.0406f,-163.011f,37.09979f);
		pista01p[165] = new Vector3(1030.5172f,-143.1974f,34.82009f);
		pista01p[164] = new Vector3(1031.5155f,-123.35375f,32.541466f);
		pista01p[163] = new Vector3(1031.9376f,-103.488464f,30.265594f);
		pista01p[162] = new Vector3(1031.987f,-83.61834f,27.990404f);
		pista01p[161] = new Vector3(1031.8813f,-63.74888f,25.717167f);
		pista01p[160] = new Vector3(1031.6743f,-43.87922f,23.443686f);
		pista01p[159] = new Vector3(1031.489f,-24.009916f,21.170448f);
		pista01p[158] = new Vector3(1031.5007f,-4.1401153f,18.894812f);
		pista01p[157] = new Vector3(1031.7646f,15.727667f,16.61783f);
		pista01p[156] = new Vector3(1032.4009f,35.58599f,14.338358f);
		pista01p[155] = new Vector3(1033.6938f,55.40816f,12.058058f);
		pista01p[154] = new Vector3(1035.7408f,75.16881f,9.780412f);
		pista01p[153] = new Vector3(1038.8257f,94.77674f,7.511452f);
		pista01p[152] = new Vector3(1043.8527f,113.97407f,5.272417f);
		pista01p[151] = new Vector3(1051.316f,132.3542f,3.112721f);
		pista01p[150] = new Vector3(1062.0493f,149.05977f,1.122896f);
		// The third component goes negative between 150 (1.122896) and 149 (-0.4993268). It
		// reaches only a shallow low of -3.401719 at index 143 before rising again.
		pista01p[149] = new Vector3(1076.756f,162.51613f,-0.4993268f);
		pista01p[148] = new Vector3(1094.2771f,172.07874f,-1.627504f);
		pista01p[147] = new Vector3(1112.9254f,179.21275f,-2.417332f);
		pista01p[146] = new Vector3(1132.3312f,183.91048f,-2.8817072f);
		pista01p[145] = new Vector3(1152.0409f,187.25005f,-3.175339f);
		pista01p[144] = new Vector3(1171.8898f,189.65999f,-3.356345f);
		pista01p[143] = new Vector3(1191.839f,190.86642f,-3.401719f);
		pista01p[142] = new Vector3(1211.8348f,191.15152f,-3.350386f);
		pista01p[141] = new Vector3(1231.8282f,190.82689f,-3.2415488f);
		pista01p[140] = new Vector3(1251.795f,189.76126f,-3.068563f);
		pista01p[139] = new Vector3(1271.7189f,188.0408f,-2.846492f);
		pista01p[138] = new Vector3(1291.5951f,185.87659f,-2.59579f);
		pista01p[137] = new Vector3(1311.3545f,182.80173f,-2.2972379f);
		pista01p[136] = new Vector3(1331.0608f,179.40106f,-1.989312f);
		pista01p[135] = new Vector3(1350.6268f,175.2715f,-1.659862f);
		pista01p[134] = new Vector3(1370.0267f,170.42241f,-1.32733f);
		pista01p[133] = new Vector3(1389.3008f,165.09653f,-0.994833f);
		pista01p[132] = new Vector3(1408.2518f,158.73349f,-0.6810816f);
		pista01p[131] = new Vector3(1426.8445f,151.38673f,-0.4024605f);
		pista01p[130] = new Vector3(1444.9448f,142.91092f,-0.17958005f);
		pista01p[129] = new Vector3(1462.107f,132.72331f,-0.032614752f);
		// Index 128 is where it turns positive again (0.091571096 after -0.032614752 at 129). A
		// small hump follows, topping out at 3.17223 at index 118.
		pista01p[128] = new Vector3(1477.2479f,119.865585f,0.091571096f);
		pista01p[127] = new Vector3(1489.1813f,104.00251f,0.30010328f);
		pista01p[126] = new Vector3(1497.6105f,85.947495f,0.6339362f);
		pista01p[125] = new Vector3(1503.1715f,66.77169f,1.0351055f);
		pista01p[124] = new Vector3(1506.549f,47.073257f,1.4604666f);
		pista01p[123] = new Vector3(1508.3806f,27.1634f,1.8748536f);
		pista01p[122] = new Vector3(1509.3547f,7.190941f,2.2590446f);
		pista01p[121] = new Vector3(1509.758f,-12.801869f,2.5975988f);
		pista01p[120] = new Vector3(1509.8551f,-32.799625f,2.8840363f);
		pista01p[119] = new Vector3(1509.8898f,-52.798634f,3.082212f);
		pista01p[118] = new Vector3(1510.1978f,-72.79539f,3.17223f);
		pista01p[117] = new Vector3(1511.0256f,-92.77573f,3.138986f);
		pista01p[116] = new Vector3(1512.6707f,-112.70094f,2.951061f);
		pista01p[115] = new Vector3(1515.583f,-132.46597f,2.5553627f);
		pista01p[114] = new Vector3(1520.4434f,-151.80675f,1.8719579f);
		pista01p[113] = new Vector3(1528.1345f,-170.12773f,0.797511f);
		// The sign flips between 113 (0.797511) and 112 (-0.7614848), beginning the deepest
		// descent in the list.
		pista01p[112] = new Vector3(1539.2129f,-186.58305f,-0.7614848f);
		pista01p[111] = new Vector3(1553.2408f,-200.61804f,-2.8264182f);
		pista01p[110] = new Vector3(1569.1954f,-212.38597f,-5.312002f);
		pista01p[109] = new Vector3(1586.4078f,-222.17604f,-8.093149f);
		pista01p[108] = new Vector3(1604.417f,-230.34738f,-11.079788f);
		pista01p[107] = new Vector3(1622.8811f,-237.36595f,-14.199216f);
		pista01p[106] = new Vector3(1641.5923f,-243.65569f,-17.402672f);
		pista01p[105] = new Vector3(1660.4314f,-249.5189f,-20.664036f);
		pista01p[104] = new Vector3(1679.2979f,-255.28217f,-23.958767f);
		pista01p[103] = new Vector3(1698.1011f,-261.23816f,-27.264643f);
		pista01p[102] = new Vector3(1716.7449f,-267.67358f,-30.559917f);
		pista01p[101] = new Vector3(1735.0974f,-274.90103f,-33.817368f);
		pista01p[100] = new Vector3(1752.9615f,-283.2751f,-36.998077f);
		pista01p[99] = new Vector3(1770.0339f,-293.18896f,-40.043682f);
		pista01p[98] = new Vector3(1785.8779f,-305.0208f,-42.882385f);
		pista01p[97] = new Vector3(1800.0043f,-318.92786f,-45.498238f);
		pista01p[96] = new Vector3(1812.2219f,-334.57065f,-47.95642f);
		pista01p[95] = new Vector3(1822.9305f,-351.29324f,-50.291782f);
		pista01p[94] = new Vector3(1832.5156f,-368.69846f,-52.515278f);
		pista01p[93] = new Vector3(1841.2688f,-386.55057f,-54.638268f);
		pista01p[92] = new Vector3(1849.445f,-404.6872f,-56.67249f);
		pista01p[91] = new Vector3(1857.2717f,-422.98746f,-58.628284f);
		pista01p[90] = new Vector3(1864.9657f,-441.35153f,-60.514305f);
		pista01p[89] = new Vector3(1872.7546f,-459.68143f,-62.337357f);
		pista01p[88] = new Vector3(1880.9017f,-477.8592f,-64.10201f);
		pista01p[87] = new Vector3(1889.7358f,-495.71274f,-65.80944f);
		pista01p[86] = new Vector3(1899.6895f,-512.9637f,-67.455154f);
		pista01p[85] = new Vector3(1911.325f,-529.1239f,-69.02269f);
		pista01p[84] = new Vector3(1925.2925f,-543.3506f,-70.472145f);
		pista01p[83] = new Vector3(1941.7717f,-554.615f,-71.70884f);
		pista01p[82] = new Vector3(1959.7067f,-563.3883f,-72.68241f);
		pista01p[81] = new Vector3(1978.5349f,-570.04333f,-73.40643f);
		pista01p[80] = new Vector3(1997.9158f,-574.8891f,-73.91889f);
		pista01p[79] = new Vector3(2017.6488f,-578.0223f,-74.23307f);
		// Index 78 holds the smallest third component in the list, -74.35445, just below 79
		// (-74.23307) and 77 (-74.27906). After the loop it becomes the lowest y of the point set,
		// so y spans about -74.35 to 77.29 overall.
		pista01p[78] = new Vector3(2037.5762f,-579.4756f,-74.35445f);
		pista01p[77] = new Vector3(2057.5515f,-579.20105f,-74.27906f);
		pista01p[76] = new Vector3(2077.4055f,-577.0594f,-73.993126f);
		pista01p[75] = new Vector3(2096.95f,-572.9782f,-73.49054f);
		pista01p[74] = new Vector3(2115.9607f,-566.9141f,-72.76836f);
		pista01p[73] = new Vector3(2134.0967f,-558.64655f,-71.806114f);
		pista01p[72] = new Vector3(2150.547f,-547.5555f,-70.58261f);
		pista01p[71] = new Vector3(2163.6772f,-532.6068f,-69.14157f);
		pista01p[70] = new Vector3(2173.4993f,-515.2572f,-67.62991f);
		pista01p[69] = new Vector3(2181.1426f,-496.8405f,-66.08348f);
		pista01p[68] = new Vector3(2187.5532f,-477.9636f,-64.502144f);
		pista01p[67] = new Vector3(2193.3274f,-458.885f,-62.87828f);
		pista01p[66] = new Vector3(2198.8247f,-439.7293f,-61.200977f);
		pista01p[65] = new Vector3(2204.3357f,-420.58246f,-59.456837f);
		pista01p[64] = new Vector3(2210.2346f,-401.56406f,-57.614067f);
		pista01p[63] = new Vector3(2216.868f,-382.80508f,-55.652523f);
		pista01p[62] = new Vector3(2224.608f,-364.5012f,-53.551334f);
		pista01p[61] = new Vector3(2233.9446f,-347.00244f,-51.28002f);
		pista01p[60] = new Vector3(2245.4824f,-330.94376f,-48.814827f);
		pista01p[59] = new Vector3(2259.7932f,-317.39047f,-46.16755f);
		pista01p[58] = new Vector3(2277.0015f,-307.72717f,-43.403988f);
		pista01p[57] = new Vector3(2296.098f,-302.56335f,-40.513847f);
		pista01p[56] = new Vector3(2315.8293f,-301.6522f,-37.375458f);
		pista01p[55] = new Vector3(2335.4578f,-303.6444f,-34.20572f);
		pista01p[54] = new Vector3(2354.7922f,-307.63065f,-31.105207f);
		pista01p[53] = new Vector3(2373.846f,-312.89426f,-28.118214f);
		pista01p[52] = new Vector3(2392.7034f,-318.90292f,-25.258852f);
		pista01p[51] = new Vector3(2411.4648f,-325.27722f,-22.544958f);
		pista01p[50] = new Vector3(2430.23f,-331.70084f,-19.976562f);
		pista01p[49] = new Vector3(2449.068f,-337.95773f,-17.534096f);
		pista01p[48] = new Vector3(2467.9985f,-343.97165f,-15.198423f);
		pista01p[47] = new Vector3(2487.0474f,-349.63623f,-12.975212f);
		pista01p[46] = new Vector3(2506.2952f,-354.66006f,-10.911858f);
		pista01p[45] = new Vector3(2525.6538f,-359.27344f,-8.929437f);
		pista01p[44] = new Vector3(2545.1357f,-363.3871f,-7.049098f);
		pista01p[43] = new Vector3(2564.7874f,-366.67126f,-5.3116565f);
		pista01p[42] = new Vector3(2584.4844f,-369.69904f,-3.620565f);
		pista01p[41] = new Vector3(2604.3105f,-371.7735f,-2.0810592f);
		pista01p[40] = new Vector3(2624.174f,-373.5642f,-0.58764654f);
		// The third component crosses back above zero between 40 (-0.58764654) and 39 (0.862527).
		// From there it rises toward the value at index 0.
		pista01p[39] = new Vector3(2644.075f,-374.88455f,0.862527f);
		pista01p[38] = new Vector3(2663.9966f,-375.9244f,2.2872682f);
		pista01p[37] = new Vector3(2683.9219f,-376.87128f,3.7226944f);
		pista01p[36] = new Vector3(2703.8518f,-377.70514f,5.1730347f);
		pista01p[35] = new Vector3(2723.7844f,-378.484f,6.624235f);
		pista01p[34] = new Vector3(2743.7202f,-379.16098f,8.071131f);
		pista01p[33] = new Vector3(2763.6584f,-379.7736f,9.513928f);
		pista01p[32] = new Vector3(2783.5989f,-380.3392f,10.946242f);
		pista01p[31] = new Vector3(2803.5447f,-380.78088f,12.350185f);
		pista01p[30] = new Vector3(2823.4905f,-381.22244f,13.75414f);
		pista01p[29] = new Vector3(2843.4414f,-381.55252f,15.111394f);
		pista01p[28] = new Vector3(2863.3948f,-381.8401f,16.450727f);
		pista01p[27] = new Vector3(2883.3496f,-382.102f,17.775524f);
		pista01p[26] = new Vector3(2903.308f,-382.27908f,19.047335f);
		pista01p[25] = new Vector3(2923.269f,-382.4133f,20.29242f);
		pista01p[24] = new Vector3(2943.2312f,-382.51816f,21.51305f);
		pista01p[23] = new Vector3(2963.1968f,-382.56207f,22.682802f);
		pista01p[22] = new Vector3(2983.1643f,-382.56207f,23.815794f);
		pista01p[21] = new Vector3(3003.1328f,-382.54413f,24.929846f);
		pista01p[20] = new Vector3(3023.1052f,-382.4615f,25.975584f);
		pista01p[19] = new Vector3(3043.0796f,-382.3382f,26.978296f);
		pista01p[18] = new Vector3(3063.0542f,-382.21494f,27.981022f);
		pista01p[17] = new Vector3(3083.0327f,-382.01886f,28.890118f);
		pista01p[16] = new Vector3(3103.0122f,-381.7853f,29.7507f);
		pista01p[15] = new Vector3(3122.9927f,-381.54837f,30.606997f);
		pista01p[14] = new Vector3(3142.9746f,-381.2674f,31.396004f);
		pista01p[13] = new Vector3(3162.959f,-380.9405f,32.11477f);
		pista01p[12] = new Vector3(3182.9438f,-380.59845f,32.810333f);
		pista01p[11] = new Vector3(3202.9302f,-380.23907f,33.47514f);
		pista01p[10] = new Vector3(3222.917f,-379.83557f,34.061264f);
		pista01p[9] = new Vector3(3242.905f,-379.39603f,34.583355f);
		pista01p[8] = new Vector3(3262.8936f,-378.95624f,35.1049f);
		pista01p[7] = new Vector3(3282.883f,-378.49777f,35.588413f);
		pista01p[6] = new Vector3(3302.8728f,-377.96762f,35.925655f);
		pista01p[5] = new Vector3(3322.863f,-377.4375f,36.262905f);
		pista01p[4] = new Vector3(3342.8533f,-376.90735f,36.600163f);
		pista01p[3] = new Vector3(3362.8433f,-376.33194f,36.832775f);
		pista01p[2] = new Vector3(3382.833f,-375.72183f,36.98507f);
		pista01p[1] = new Vector3(3402.823f,-375.10733f,37.127274f);
		// Index 0 is written last but is the first element of the array. After the loop it becomes
		// (-3422.813, 37.26948, 374.4928). Its neighbour at index 1 is about 20 units away (dx
		// 19.99, dy 0.61, dz 0.14), matching the spacing of the flat run at the other end. Its x
		// is far from index 438's x, so the list does not end where it starts.
		pista01p[0] = new Vector3(3422.813f,-374.4928f,37.26948f);
		
		
		// Holds the original y of the current point. It is needed because y is overwritten with z
		// before the old y is used to build the new z.
		float y;
		// Iterates over the array's own Length, so the loop stays in step if the allocation size
		// changes. Applying the mapping twice would give (x, -y, -z), not the original point. That
		// is why it must run exactly once on each freshly filled array.
		for (int i=0; i<pista01p.Length; i++) {
			// Mirrors across the plane x = 0, e.g. index 0's x of 3422.813 becomes -3422.813.
			// Vector3 is a struct, but indexing an array yields the element itself, so these field
			// writes change the stored point. The same statement on a List<Vector3> would not
			// compile.
			pista01p[i].x = -pista01p[i].x;
			// The old y is saved here, before the next statement replaces it.
			y = pista01p[i].y;
			// The third component becomes y, which Unity treats as vertical. The rises and dips
			// traced above in the third component therefore turn into heights.
			pista01p[i].y = pista01p[i].z;
			// The negated old y becomes z. Together with the mirrored x, the mapping (x, y, z) to
			// (-x, z, -y) has determinant -1, so it flips handedness rather than being a pure
			// rotation. For example, index 78's (2037.5762, -579.4756, -74.35445) ends as
			// (-2037.5762, -74.35445, 579.4756).
			pista01p[i].z = -y;
		}
		// Constructed only after the loop, so it receives the transformed coordinates in array
		// index order, from index 0 up to 438. The new object replaces whatever the shared path
		// field held.
		path = new GoSpline(pista01p, false); //create the spline object
		// Runs once per initialization, right after construction and before the method returns.
		// The spline left in path has therefore had buildPath applied before any code after this
		// method uses it.
		path.buildPath();
	}
}
