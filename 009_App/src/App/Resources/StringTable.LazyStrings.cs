/*
 * Provides 393 static getters, LazyString2834 through LazyString3226. Each returns the value in
 * its own slot of the shared Cache, and calls DecodeAndCache only when that slot is null. Every
 * getter passes DecodeAndCache the number in its own name, then two integer constants that chain:
 * each call's second argument equals the previous call's second argument plus its third. The pairs
 * therefore run from 87254 to 102659 with no gap or overlap. The only state the getters read is
 * Cache, and nothing here locks around the null test or the call that follows it.
 */
namespace App.Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// Index 2834 appears three times: in the method name, as the Cache subscript and as
        /// DecodeAndCache's first argument. All three have to match, or the slot tested for null
        /// would not be the one named in the call. The chain starts here at 87254, and 87254 + 53 =
        /// 87307 is the second argument of LazyString2835.
        /// </summary>
        public static string LazyString2834() => Cache[2834] ?? DecodeAndCache(2834, 87254, 53);
        /// <summary>
        /// When Cache[2835] is non-null, the `??` operator returns it and never evaluates
        /// DecodeAndCache. Any value already in the slot, wherever it came from, is returned in
        /// place of a call with the constants on this line.
        /// </summary>
        public static string LazyString2835() => Cache[2835] ?? DecodeAndCache(2835, 87307, 52);
        /// <summary>
        /// Worked chain step: 87307 + 52 = 87359 is this getter's second argument, and 87359 + 70 =
        /// 87429 is the next one's. If a third argument changed without every later second argument
        /// moving by the same difference, the running sum would break for the rest of the file.
        /// </summary>
        public static string LazyString2836() => Cache[2836] ?? DecodeAndCache(2836, 87359, 70);
        public static string LazyString2837() => Cache[2837] ?? DecodeAndCache(2837, 87429, 51);
        public static string LazyString2838() => Cache[2838] ?? DecodeAndCache(2838, 87480, 50);
        /// <summary>
        /// The null test and the call are not guarded. Two threads that both read Cache[2839] as
        /// null will each call DecodeAndCache(2839, 87530, 20), so that call may run more than once
        /// for one index.
        /// </summary>
        public static string LazyString2839() => Cache[2839] ?? DecodeAndCache(2839, 87530, 20);
        public static string LazyString2840() => Cache[2840] ?? DecodeAndCache(2840, 87550, 24);
        /// <summary>
        /// Each getter is static and expression-bodied, so a call needs no StringTable instance. It
        /// runs only the Cache read and, on null, one DecodeAndCache call with three literal
        /// constants.
        /// </summary>
        public static string LazyString2841() => Cache[2841] ?? DecodeAndCache(2841, 87574, 30);
        public static string LazyString2842() => Cache[2842] ?? DecodeAndCache(2842, 87604, 29);
        /// <summary>
        /// At 134, this third argument is larger than any before it in the file. The chain still
        /// holds: 87633 + 134 = 87767, which is the second argument of LazyString2844.
        /// </summary>
        public static string LazyString2843() => Cache[2843] ?? DecodeAndCache(2843, 87633, 134);
        public static string LazyString2844() => Cache[2844] ?? DecodeAndCache(2844, 87767, 25);
        /// <summary>
        /// If DecodeAndCache returned null for 2845, the `??` expression has no further fallback,
        /// so the caller of LazyString2845 would receive that null.
        /// </summary>
        public static string LazyString2845() => Cache[2845] ?? DecodeAndCache(2845, 87792, 26);
        public static string LazyString2846() => Cache[2846] ?? DecodeAndCache(2846, 87818, 30);
        public static string LazyString2847() => Cache[2847] ?? DecodeAndCache(2847, 87848, 20);
        public static string LazyString2848() => Cache[2848] ?? DecodeAndCache(2848, 87868, 65);
        public static string LazyString2849() => Cache[2849] ?? DecodeAndCache(2849, 87933, 35);
        public static string LazyString2850() => Cache[2850] ?? DecodeAndCache(2850, 87968, 37);
        public static string LazyString2851() => Cache[2851] ?? DecodeAndCache(2851, 88005, 15);
        /// <summary>
        /// Getters 2849 to 2854 repeat third arguments in the order 35, 37, 15, then 35, 37, 15.
        /// Their second arguments still differ (87933, 87968, 88005 against 88020, 88055, 88092),
        /// so equal third arguments do not make two calls interchangeable.
        /// </summary>
        public static string LazyString2852() => Cache[2852] ?? DecodeAndCache(2852, 88020, 35);
        public static string LazyString2853() => Cache[2853] ?? DecodeAndCache(2853, 88055, 37);
        public static string LazyString2854() => Cache[2854] ?? DecodeAndCache(2854, 88092, 15);
        public static string LazyString2855() => Cache[2855] ?? DecodeAndCache(2855, 88107, 24);
        /// <summary>
        /// The third argument 70 also appears at 2836 and 2862. Repeats are allowed because only
        /// the running sum links neighbours: here 88131 + 70 = 88201 for LazyString2857.
        /// </summary>
        public static string LazyString2856() => Cache[2856] ?? DecodeAndCache(2856, 88131, 70);
        public static string LazyString2857() => Cache[2857] ?? DecodeAndCache(2857, 88201, 20);
        public static string LazyString2858() => Cache[2858] ?? DecodeAndCache(2858, 88221, 25);
        /// <summary>
        /// 88246 + 71 = 88317 matches LazyString2860 below. The constants are the only link between
        /// neighbouring getters, since no getter calls another.
        /// </summary>
        public static string LazyString2859() => Cache[2859] ?? DecodeAndCache(2859, 88246, 71);
        public static string LazyString2860() => Cache[2860] ?? DecodeAndCache(2860, 88317, 21);
        public static string LazyString2861() => Cache[2861] ?? DecodeAndCache(2861, 88338, 24);
        /// <summary>
        /// Getters 2862 to 2864 repeat the third arguments of 2856 to 2858 (70, 20, 25) but start
        /// 231 later, at 88362 rather than 88131. That gap is the sum of the six third arguments
        /// from 2856 to 2861: 70 + 20 + 25 + 71 + 21 + 24 = 231.
        /// </summary>
        public static string LazyString2862() => Cache[2862] ?? DecodeAndCache(2862, 88362, 70);
        public static string LazyString2863() => Cache[2863] ?? DecodeAndCache(2863, 88432, 20);
        public static string LazyString2864() => Cache[2864] ?? DecodeAndCache(2864, 88452, 25);
        public static string LazyString2865() => Cache[2865] ?? DecodeAndCache(2865, 88477, 16);
        public static string LazyString2866() => Cache[2866] ?? DecodeAndCache(2866, 88493, 23);
        public static string LazyString2867() => Cache[2867] ?? DecodeAndCache(2867, 88516, 19);
        public static string LazyString2868() => Cache[2868] ?? DecodeAndCache(2868, 88535, 15);
        public static string LazyString2869() => Cache[2869] ?? DecodeAndCache(2869, 88550, 28);
        /// <summary>
        /// Cache is subscripted with every index from 2834 to 3226 in this file, so Cache has to
        /// accept each of those subscripts. This getter uses 2870 and advances the chain by 13,
        /// from 88578 to 88591.
        /// </summary>
        public static string LazyString2870() => Cache[2870] ?? DecodeAndCache(2870, 88578, 13);
        public static string LazyString2871() => Cache[2871] ?? DecodeAndCache(2871, 88591, 42);
        public static string LazyString2872() => Cache[2872] ?? DecodeAndCache(2872, 88633, 57);
        public static string LazyString2873() => Cache[2873] ?? DecodeAndCache(2873, 88690, 65);
        /// <summary>
        /// 88755 + 87 = 88842 gives LazyString2875 its second argument; one of the larger steps in
        /// this stretch.
        /// </summary>
        public static string LazyString2874() => Cache[2874] ?? DecodeAndCache(2874, 88755, 87);
        public static string LazyString2875() => Cache[2875] ?? DecodeAndCache(2875, 88842, 35);
        public static string LazyString2876() => Cache[2876] ?? DecodeAndCache(2876, 88877, 30);
        public static string LazyString2877() => Cache[2877] ?? DecodeAndCache(2877, 88907, 27);
        public static string LazyString2878() => Cache[2878] ?? DecodeAndCache(2878, 88934, 15);
        public static string LazyString2879() => Cache[2879] ?? DecodeAndCache(2879, 88949, 23);
        /// <summary>
        /// Small third arguments advance the chain by their full value, like large ones: 88972 + 3
        /// = 88975 here, and 88975 + 4 = 88979 for LazyString2882.
        /// </summary>
        public static string LazyString2880() => Cache[2880] ?? DecodeAndCache(2880, 88972, 3);
        public static string LazyString2881() => Cache[2881] ?? DecodeAndCache(2881, 88975, 4);
        public static string LazyString2882() => Cache[2882] ?? DecodeAndCache(2882, 88979, 16);
        public static string LazyString2883() => Cache[2883] ?? DecodeAndCache(2883, 88995, 50);
        /// <summary>
        /// 89045 + 72 = 89117 becomes the second argument of LazyString2885. The next two getters
        /// add 34 and 83, reaching 89234.
        /// </summary>
        public static string LazyString2884() => Cache[2884] ?? DecodeAndCache(2884, 89045, 72);
        public static string LazyString2885() => Cache[2885] ?? DecodeAndCache(2885, 89117, 34);
        public static string LazyString2886() => Cache[2886] ?? DecodeAndCache(2886, 89151, 83);
        /// <summary>
        /// 89234 + 91 = 89325 is the second argument of LazyString2888. Every getter repeats this
        /// pattern of second plus third equals the next second, with no exception in the file.
        /// </summary>
        public static string LazyString2887() => Cache[2887] ?? DecodeAndCache(2887, 89234, 91);
        /// <summary>
        /// A non-null Cache[2888] is returned without checking whether it matches what
        /// DecodeAndCache(2888, 89325, 26) would give. Whatever sits in the slot decides the
        /// result.
        /// </summary>
        public static string LazyString2888() => Cache[2888] ?? DecodeAndCache(2888, 89325, 26);
        public static string LazyString2889() => Cache[2889] ?? DecodeAndCache(2889, 89351, 67);
        public static string LazyString2890() => Cache[2890] ?? DecodeAndCache(2890, 89418, 12);
        public static string LazyString2891() => Cache[2891] ?? DecodeAndCache(2891, 89430, 75);
        public static string LazyString2892() => Cache[2892] ?? DecodeAndCache(2892, 89505, 21);
        public static string LazyString2893() => Cache[2893] ?? DecodeAndCache(2893, 89526, 37);
        public static string LazyString2894() => Cache[2894] ?? DecodeAndCache(2894, 89563, 32);
        public static string LazyString2895() => Cache[2895] ?? DecodeAndCache(2895, 89595, 24);
        public static string LazyString2896() => Cache[2896] ?? DecodeAndCache(2896, 89619, 31);
        public static string LazyString2897() => Cache[2897] ?? DecodeAndCache(2897, 89650, 34);
        public static string LazyString2898() => Cache[2898] ?? DecodeAndCache(2898, 89684, 19);
        /// <summary>
        /// 89703 + 8 = 89711. Even single-digit third arguments such as this one keep the running
        /// sum exact for LazyString2900.
        /// </summary>
        public static string LazyString2899() => Cache[2899] ?? DecodeAndCache(2899, 89703, 8);
        public static string LazyString2900() => Cache[2900] ?? DecodeAndCache(2900, 89711, 25);
        public static string LazyString2901() => Cache[2901] ?? DecodeAndCache(2901, 89736, 19);
        public static string LazyString2902() => Cache[2902] ?? DecodeAndCache(2902, 89755, 23);
        public static string LazyString2903() => Cache[2903] ?? DecodeAndCache(2903, 89778, 16);
        /// <summary>
        /// At 238, this is the largest third argument in the file. The next getter starts at 89794
        /// + 238 = 90032, so changing this one value would shift every later second argument by the
        /// same amount.
        /// </summary>
        public static string LazyString2904() => Cache[2904] ?? DecodeAndCache(2904, 89794, 238);
        /// <summary>
        /// 90032 follows from 89794 + 238 above. This getter adds only 9, reaching 90041 for
        /// LazyString2906.
        /// </summary>
        public static string LazyString2905() => Cache[2905] ?? DecodeAndCache(2905, 90032, 9);
        public static string LazyString2906() => Cache[2906] ?? DecodeAndCache(2906, 90041, 63);
        public static string LazyString2907() => Cache[2907] ?? DecodeAndCache(2907, 90104, 56);
        public static string LazyString2908() => Cache[2908] ?? DecodeAndCache(2908, 90160, 48);
        public static string LazyString2909() => Cache[2909] ?? DecodeAndCache(2909, 90208, 49);
        public static string LazyString2910() => Cache[2910] ?? DecodeAndCache(2910, 90257, 41);
        public static string LazyString2911() => Cache[2911] ?? DecodeAndCache(2911, 90298, 38);
        public static string LazyString2912() => Cache[2912] ?? DecodeAndCache(2912, 90336, 53);
        public static string LazyString2913() => Cache[2913] ?? DecodeAndCache(2913, 90389, 18);
        public static string LazyString2914() => Cache[2914] ?? DecodeAndCache(2914, 90407, 32);
        public static string LazyString2915() => Cache[2915] ?? DecodeAndCache(2915, 90439, 31);
        public static string LazyString2916() => Cache[2916] ?? DecodeAndCache(2916, 90470, 37);
        public static string LazyString2917() => Cache[2917] ?? DecodeAndCache(2917, 90507, 28);
        /// <summary>
        /// The second arguments rise strictly, by each previous third argument. Placing a new entry
        /// between two existing getters would therefore mean renumbering every later second
        /// argument to keep the sum intact. Appending after the last getter would not, starting
        /// from 102594 + 65 = 102659.
        /// </summary>
        public static string LazyString2918() => Cache[2918] ?? DecodeAndCache(2918, 90535, 22);
        public static string LazyString2919() => Cache[2919] ?? DecodeAndCache(2919, 90557, 33);
        public static string LazyString2920() => Cache[2920] ?? DecodeAndCache(2920, 90590, 19);
        public static string LazyString2921() => Cache[2921] ?? DecodeAndCache(2921, 90609, 19);
        public static string LazyString2922() => Cache[2922] ?? DecodeAndCache(2922, 90628, 30);
        public static string LazyString2923() => Cache[2923] ?? DecodeAndCache(2923, 90658, 59);
        public static string LazyString2924() => Cache[2924] ?? DecodeAndCache(2924, 90717, 30);
        public static string LazyString2925() => Cache[2925] ?? DecodeAndCache(2925, 90747, 35);
        public static string LazyString2926() => Cache[2926] ?? DecodeAndCache(2926, 90782, 44);
        public static string LazyString2927() => Cache[2927] ?? DecodeAndCache(2927, 90826, 52);
        public static string LazyString2928() => Cache[2928] ?? DecodeAndCache(2928, 90878, 42);
        public static string LazyString2929() => Cache[2929] ?? DecodeAndCache(2929, 90920, 32);
        public static string LazyString2930() => Cache[2930] ?? DecodeAndCache(2930, 90952, 44);
        public static string LazyString2931() => Cache[2931] ?? DecodeAndCache(2931, 90996, 46);
        public static string LazyString2932() => Cache[2932] ?? DecodeAndCache(2932, 91042, 27);
        public static string LazyString2933() => Cache[2933] ?? DecodeAndCache(2933, 91069, 41);
        public static string LazyString2934() => Cache[2934] ?? DecodeAndCache(2934, 91110, 38);
        public static string LazyString2935() => Cache[2935] ?? DecodeAndCache(2935, 91148, 29);
        public static string LazyString2936() => Cache[2936] ?? DecodeAndCache(2936, 91177, 39);
        public static string LazyString2937() => Cache[2937] ?? DecodeAndCache(2937, 91216, 30);
        public static string LazyString2938() => Cache[2938] ?? DecodeAndCache(2938, 91246, 25);
        public static string LazyString2939() => Cache[2939] ?? DecodeAndCache(2939, 91271, 46);
        public static string LazyString2940() => Cache[2940] ?? DecodeAndCache(2940, 91317, 36);
        public static string LazyString2941() => Cache[2941] ?? DecodeAndCache(2941, 91353, 30);
        public static string LazyString2942() => Cache[2942] ?? DecodeAndCache(2942, 91383, 52);
        public static string LazyString2943() => Cache[2943] ?? DecodeAndCache(2943, 91435, 32);
        public static string LazyString2944() => Cache[2944] ?? DecodeAndCache(2944, 91467, 29);
        public static string LazyString2945() => Cache[2945] ?? DecodeAndCache(2945, 91496, 58);
        public static string LazyString2946() => Cache[2946] ?? DecodeAndCache(2946, 91554, 19);
        public static string LazyString2947() => Cache[2947] ?? DecodeAndCache(2947, 91573, 17);
        public static string LazyString2948() => Cache[2948] ?? DecodeAndCache(2948, 91590, 48);
        public static string LazyString2949() => Cache[2949] ?? DecodeAndCache(2949, 91638, 50);
        /// <summary>
        /// Across a block, the chain makes totals easy to check. LazyString2900 starts at 89711 and
        /// this getter at 91688, so the third arguments of the fifty getters 2900 to 2949 add up to
        /// 91688 - 89711 = 1977.
        /// </summary>
        public static string LazyString2950() => Cache[2950] ?? DecodeAndCache(2950, 91688, 54);
        public static string LazyString2951() => Cache[2951] ?? DecodeAndCache(2951, 91742, 69);
        public static string LazyString2952() => Cache[2952] ?? DecodeAndCache(2952, 91811, 45);
        public static string LazyString2953() => Cache[2953] ?? DecodeAndCache(2953, 91856, 56);
        public static string LazyString2954() => Cache[2954] ?? DecodeAndCache(2954, 91912, 58);
        public static string LazyString2955() => Cache[2955] ?? DecodeAndCache(2955, 91970, 20);
        public static string LazyString2956() => Cache[2956] ?? DecodeAndCache(2956, 91990, 24);
        public static string LazyString2957() => Cache[2957] ?? DecodeAndCache(2957, 92014, 36);
        public static string LazyString2958() => Cache[2958] ?? DecodeAndCache(2958, 92050, 38);
        public static string LazyString2959() => Cache[2959] ?? DecodeAndCache(2959, 92088, 31);
        public static string LazyString2960() => Cache[2960] ?? DecodeAndCache(2960, 92119, 30);
        public static string LazyString2961() => Cache[2961] ?? DecodeAndCache(2961, 92149, 42);
        public static string LazyString2962() => Cache[2962] ?? DecodeAndCache(2962, 92191, 21);
        public static string LazyString2963() => Cache[2963] ?? DecodeAndCache(2963, 92212, 41);
        public static string LazyString2964() => Cache[2964] ?? DecodeAndCache(2964, 92253, 43);
        public static string LazyString2965() => Cache[2965] ?? DecodeAndCache(2965, 92296, 32);
        public static string LazyString2966() => Cache[2966] ?? DecodeAndCache(2966, 92328, 20);
        public static string LazyString2967() => Cache[2967] ?? DecodeAndCache(2967, 92348, 66);
        public static string LazyString2968() => Cache[2968] ?? DecodeAndCache(2968, 92414, 32);
        /// <summary>
        /// LazyString2968 and LazyString2969 share third argument 32 but have different second
        /// arguments (92414 and 92446) and different Cache slots. Each getter has its own null test
        /// and its own call.
        /// </summary>
        public static string LazyString2969() => Cache[2969] ?? DecodeAndCache(2969, 92446, 32);
        public static string LazyString2970() => Cache[2970] ?? DecodeAndCache(2970, 92478, 49);
        public static string LazyString2971() => Cache[2971] ?? DecodeAndCache(2971, 92527, 52);
        public static string LazyString2972() => Cache[2972] ?? DecodeAndCache(2972, 92579, 14);
        public static string LazyString2973() => Cache[2973] ?? DecodeAndCache(2973, 92593, 17);
        public static string LazyString2974() => Cache[2974] ?? DecodeAndCache(2974, 92610, 23);
        public static string LazyString2975() => Cache[2975] ?? DecodeAndCache(2975, 92633, 21);
        public static string LazyString2976() => Cache[2976] ?? DecodeAndCache(2976, 92654, 15);
        public static string LazyString2977() => Cache[2977] ?? DecodeAndCache(2977, 92669, 17);
        public static string LazyString2978() => Cache[2978] ?? DecodeAndCache(2978, 92686, 18);
        public static string LazyString2979() => Cache[2979] ?? DecodeAndCache(2979, 92704, 41);
        public static string LazyString2980() => Cache[2980] ?? DecodeAndCache(2980, 92745, 55);
        public static string LazyString2981() => Cache[2981] ?? DecodeAndCache(2981, 92800, 57);
        public static string LazyString2982() => Cache[2982] ?? DecodeAndCache(2982, 92857, 74);
        public static string LazyString2983() => Cache[2983] ?? DecodeAndCache(2983, 92931, 40);
        public static string LazyString2984() => Cache[2984] ?? DecodeAndCache(2984, 92971, 50);
        public static string LazyString2985() => Cache[2985] ?? DecodeAndCache(2985, 93021, 39);
        public static string LazyString2986() => Cache[2986] ?? DecodeAndCache(2986, 93060, 35);
        public static string LazyString2987() => Cache[2987] ?? DecodeAndCache(2987, 93095, 33);
        public static string LazyString2988() => Cache[2988] ?? DecodeAndCache(2988, 93128, 27);
        public static string LazyString2989() => Cache[2989] ?? DecodeAndCache(2989, 93155, 45);
        public static string LazyString2990() => Cache[2990] ?? DecodeAndCache(2990, 93200, 34);
        public static string LazyString2991() => Cache[2991] ?? DecodeAndCache(2991, 93234, 40);
        /// <summary>
        /// 93274 + 115 = 93389. The third argument 115 appears again at LazyString3028, which
        /// starts from a different second argument, 95058.
        /// </summary>
        public static string LazyString2992() => Cache[2992] ?? DecodeAndCache(2992, 93274, 115);
        public static string LazyString2993() => Cache[2993] ?? DecodeAndCache(2993, 93389, 26);
        public static string LazyString2994() => Cache[2994] ?? DecodeAndCache(2994, 93415, 64);
        public static string LazyString2995() => Cache[2995] ?? DecodeAndCache(2995, 93479, 47);
        public static string LazyString2996() => Cache[2996] ?? DecodeAndCache(2996, 93526, 44);
        public static string LazyString2997() => Cache[2997] ?? DecodeAndCache(2997, 93570, 50);
        public static string LazyString2998() => Cache[2998] ?? DecodeAndCache(2998, 93620, 48);
        public static string LazyString2999() => Cache[2999] ?? DecodeAndCache(2999, 93668, 18);
        /// <summary>
        /// 93668 + 18 = 93686 gives this getter its second argument, and 93686 + 35 = 93721 gives
        /// LazyString3001 its own.
        /// </summary>
        public static string LazyString3000() => Cache[3000] ?? DecodeAndCache(3000, 93686, 35);
        /// <summary>
        /// 93721 + 146 = 93867 carries the chain to LazyString3002. This is one of the six third
        /// arguments above 140 in the file.
        /// </summary>
        public static string LazyString3001() => Cache[3001] ?? DecodeAndCache(3001, 93721, 146);
        public static string LazyString3002() => Cache[3002] ?? DecodeAndCache(3002, 93867, 28);
        public static string LazyString3003() => Cache[3003] ?? DecodeAndCache(3003, 93895, 53);
        /// <summary>
        /// 93948 + 119 = 94067 becomes the second argument of LazyString3005.
        /// </summary>
        public static string LazyString3004() => Cache[3004] ?? DecodeAndCache(3004, 93948, 119);
        public static string LazyString3005() => Cache[3005] ?? DecodeAndCache(3005, 94067, 19);
        public static string LazyString3006() => Cache[3006] ?? DecodeAndCache(3006, 94086, 45);
        public static string LazyString3007() => Cache[3007] ?? DecodeAndCache(3007, 94131, 20);
        public static string LazyString3008() => Cache[3008] ?? DecodeAndCache(3008, 94151, 48);
        public static string LazyString3009() => Cache[3009] ?? DecodeAndCache(3009, 94199, 37);
        public static string LazyString3010() => Cache[3010] ?? DecodeAndCache(3010, 94236, 44);
        public static string LazyString3011() => Cache[3011] ?? DecodeAndCache(3011, 94280, 45);
        public static string LazyString3012() => Cache[3012] ?? DecodeAndCache(3012, 94325, 47);
        public static string LazyString3013() => Cache[3013] ?? DecodeAndCache(3013, 94372, 55);
        public static string LazyString3014() => Cache[3014] ?? DecodeAndCache(3014, 94427, 58);
        public static string LazyString3015() => Cache[3015] ?? DecodeAndCache(3015, 94485, 49);
        public static string LazyString3016() => Cache[3016] ?? DecodeAndCache(3016, 94534, 37);
        public static string LazyString3017() => Cache[3017] ?? DecodeAndCache(3017, 94571, 46);
        public static string LazyString3018() => Cache[3018] ?? DecodeAndCache(3018, 94617, 32);
        public static string LazyString3019() => Cache[3019] ?? DecodeAndCache(3019, 94649, 23);
        public static string LazyString3020() => Cache[3020] ?? DecodeAndCache(3020, 94672, 31);
        public static string LazyString3021() => Cache[3021] ?? DecodeAndCache(3021, 94703, 42);
        public static string LazyString3022() => Cache[3022] ?? DecodeAndCache(3022, 94745, 33);
        public static string LazyString3023() => Cache[3023] ?? DecodeAndCache(3023, 94778, 37);
        public static string LazyString3024() => Cache[3024] ?? DecodeAndCache(3024, 94815, 45);
        /// <summary>
        /// 94860 + 130 = 94990 matches LazyString3026's second argument.
        /// </summary>
        public static string LazyString3025() => Cache[3025] ?? DecodeAndCache(3025, 94860, 130);
        public static string LazyString3026() => Cache[3026] ?? DecodeAndCache(3026, 94990, 21);
        public static string LazyString3027() => Cache[3027] ?? DecodeAndCache(3027, 95011, 47);
        public static string LazyString3028() => Cache[3028] ?? DecodeAndCache(3028, 95058, 115);
        public static string LazyString3029() => Cache[3029] ?? DecodeAndCache(3029, 95173, 12);
        public static string LazyString3030() => Cache[3030] ?? DecodeAndCache(3030, 95185, 49);
        public static string LazyString3031() => Cache[3031] ?? DecodeAndCache(3031, 95234, 59);
        public static string LazyString3032() => Cache[3032] ?? DecodeAndCache(3032, 95293, 83);
        public static string LazyString3033() => Cache[3033] ?? DecodeAndCache(3033, 95376, 53);
        public static string LazyString3034() => Cache[3034] ?? DecodeAndCache(3034, 95429, 78);
        public static string LazyString3035() => Cache[3035] ?? DecodeAndCache(3035, 95507, 43);
        public static string LazyString3036() => Cache[3036] ?? DecodeAndCache(3036, 95550, 45);
        public static string LazyString3037() => Cache[3037] ?? DecodeAndCache(3037, 95595, 45);
        public static string LazyString3038() => Cache[3038] ?? DecodeAndCache(3038, 95640, 42);
        public static string LazyString3039() => Cache[3039] ?? DecodeAndCache(3039, 95682, 44);
        public static string LazyString3040() => Cache[3040] ?? DecodeAndCache(3040, 95726, 9);
        /// <summary>
        /// LazyString3040 adds 9 to reach this getter's 95735. This one adds 98, giving 95833 for
        /// LazyString3042. The value 98 recurs at LazyString3081.
        /// </summary>
        public static string LazyString3041() => Cache[3041] ?? DecodeAndCache(3041, 95735, 98);
        public static string LazyString3042() => Cache[3042] ?? DecodeAndCache(3042, 95833, 46);
        public static string LazyString3043() => Cache[3043] ?? DecodeAndCache(3043, 95879, 67);
        public static string LazyString3044() => Cache[3044] ?? DecodeAndCache(3044, 95946, 40);
        public static string LazyString3045() => Cache[3045] ?? DecodeAndCache(3045, 95986, 12);
        public static string LazyString3046() => Cache[3046] ?? DecodeAndCache(3046, 95998, 68);
        public static string LazyString3047() => Cache[3047] ?? DecodeAndCache(3047, 96066, 42);
        public static string LazyString3048() => Cache[3048] ?? DecodeAndCache(3048, 96108, 37);
        public static string LazyString3049() => Cache[3049] ?? DecodeAndCache(3049, 96145, 73);
        public static string LazyString3050() => Cache[3050] ?? DecodeAndCache(3050, 96218, 23);
        public static string LazyString3051() => Cache[3051] ?? DecodeAndCache(3051, 96241, 26);
        public static string LazyString3052() => Cache[3052] ?? DecodeAndCache(3052, 96267, 75);
        public static string LazyString3053() => Cache[3053] ?? DecodeAndCache(3053, 96342, 22);
        public static string LazyString3054() => Cache[3054] ?? DecodeAndCache(3054, 96364, 34);
        public static string LazyString3055() => Cache[3055] ?? DecodeAndCache(3055, 96398, 20);
        public static string LazyString3056() => Cache[3056] ?? DecodeAndCache(3056, 96418, 11);
        public static string LazyString3057() => Cache[3057] ?? DecodeAndCache(3057, 96429, 74);
        public static string LazyString3058() => Cache[3058] ?? DecodeAndCache(3058, 96503, 27);
        public static string LazyString3059() => Cache[3059] ?? DecodeAndCache(3059, 96530, 82);
        public static string LazyString3060() => Cache[3060] ?? DecodeAndCache(3060, 96612, 56);
        public static string LazyString3061() => Cache[3061] ?? DecodeAndCache(3061, 96668, 19);
        public static string LazyString3062() => Cache[3062] ?? DecodeAndCache(3062, 96687, 35);
        public static string LazyString3063() => Cache[3063] ?? DecodeAndCache(3063, 96722, 12);
        public static string LazyString3064() => Cache[3064] ?? DecodeAndCache(3064, 96734, 21);
        public static string LazyString3065() => Cache[3065] ?? DecodeAndCache(3065, 96755, 54);
        public static string LazyString3066() => Cache[3066] ?? DecodeAndCache(3066, 96809, 26);
        public static string LazyString3067() => Cache[3067] ?? DecodeAndCache(3067, 96835, 17);
        public static string LazyString3068() => Cache[3068] ?? DecodeAndCache(3068, 96852, 34);
        public static string LazyString3069() => Cache[3069] ?? DecodeAndCache(3069, 96886, 16);
        public static string LazyString3070() => Cache[3070] ?? DecodeAndCache(3070, 96902, 11);
        public static string LazyString3071() => Cache[3071] ?? DecodeAndCache(3071, 96913, 17);
        public static string LazyString3072() => Cache[3072] ?? DecodeAndCache(3072, 96930, 35);
        /// <summary>
        /// 96965 + 4 = 96969 is the second argument of LazyString3074, a step as small as the one
        /// at LazyString2881.
        /// </summary>
        public static string LazyString3073() => Cache[3073] ?? DecodeAndCache(3073, 96965, 4);
        public static string LazyString3074() => Cache[3074] ?? DecodeAndCache(3074, 96969, 40);
        public static string LazyString3075() => Cache[3075] ?? DecodeAndCache(3075, 97009, 13);
        public static string LazyString3076() => Cache[3076] ?? DecodeAndCache(3076, 97022, 33);
        public static string LazyString3077() => Cache[3077] ?? DecodeAndCache(3077, 97055, 35);
        public static string LazyString3078() => Cache[3078] ?? DecodeAndCache(3078, 97090, 38);
        public static string LazyString3079() => Cache[3079] ?? DecodeAndCache(3079, 97128, 23);
        public static string LazyString3080() => Cache[3080] ?? DecodeAndCache(3080, 97151, 32);
        public static string LazyString3081() => Cache[3081] ?? DecodeAndCache(3081, 97183, 98);
        public static string LazyString3082() => Cache[3082] ?? DecodeAndCache(3082, 97281, 23);
        public static string LazyString3083() => Cache[3083] ?? DecodeAndCache(3083, 97304, 50);
        public static string LazyString3084() => Cache[3084] ?? DecodeAndCache(3084, 97354, 10);
        /// <summary>
        /// 97364 + 129 = 97493 starts LazyString3086. LazyString3084 just before this getter adds
        /// only 10, from 97354.
        /// </summary>
        public static string LazyString3085() => Cache[3085] ?? DecodeAndCache(3085, 97364, 129);
        public static string LazyString3086() => Cache[3086] ?? DecodeAndCache(3086, 97493, 53);
        public static string LazyString3087() => Cache[3087] ?? DecodeAndCache(3087, 97546, 20);
        public static string LazyString3088() => Cache[3088] ?? DecodeAndCache(3088, 97566, 45);
        public static string LazyString3089() => Cache[3089] ?? DecodeAndCache(3089, 97611, 28);
        public static string LazyString3090() => Cache[3090] ?? DecodeAndCache(3090, 97639, 59);
        public static string LazyString3091() => Cache[3091] ?? DecodeAndCache(3091, 97698, 20);
        /// <summary>
        /// LazyString3092 through LazyString3096 have third arguments 1, 1, 2, 1 and 1. Their
        /// second arguments therefore step 97718, 97719, 97720, 97722, 97723, and the run ends at
        /// 97724, where LazyString3097 begins.
        /// </summary>
        public static string LazyString3092() => Cache[3092] ?? DecodeAndCache(3092, 97718, 1);
        public static string LazyString3093() => Cache[3093] ?? DecodeAndCache(3093, 97719, 1);
        public static string LazyString3094() => Cache[3094] ?? DecodeAndCache(3094, 97720, 2);
        public static string LazyString3095() => Cache[3095] ?? DecodeAndCache(3095, 97722, 1);
        public static string LazyString3096() => Cache[3096] ?? DecodeAndCache(3096, 97723, 1);
        public static string LazyString3097() => Cache[3097] ?? DecodeAndCache(3097, 97724, 10);
        /// <summary>
        /// 97734 + 92 = 97826. The next getter then adds only 4, reaching 97830.
        /// </summary>
        public static string LazyString3098() => Cache[3098] ?? DecodeAndCache(3098, 97734, 92);
        public static string LazyString3099() => Cache[3099] ?? DecodeAndCache(3099, 97826, 4);
        public static string LazyString3100() => Cache[3100] ?? DecodeAndCache(3100, 97830, 18);
        public static string LazyString3101() => Cache[3101] ?? DecodeAndCache(3101, 97848, 19);
        public static string LazyString3102() => Cache[3102] ?? DecodeAndCache(3102, 97867, 18);
        public static string LazyString3103() => Cache[3103] ?? DecodeAndCache(3103, 97885, 30);
        public static string LazyString3104() => Cache[3104] ?? DecodeAndCache(3104, 97915, 7);
        public static string LazyString3105() => Cache[3105] ?? DecodeAndCache(3105, 97922, 21);
        public static string LazyString3106() => Cache[3106] ?? DecodeAndCache(3106, 97943, 22);
        /// <summary>
        /// 97965 + 128 = 98093 is the second argument of LazyString3108.
        /// </summary>
        public static string LazyString3107() => Cache[3107] ?? DecodeAndCache(3107, 97965, 128);
        public static string LazyString3108() => Cache[3108] ?? DecodeAndCache(3108, 98093, 34);
        public static string LazyString3109() => Cache[3109] ?? DecodeAndCache(3109, 98127, 23);
        public static string LazyString3110() => Cache[3110] ?? DecodeAndCache(3110, 98150, 8);
        /// <summary>
        /// 98158 + 182 = 98340 starts LazyString3112. At 182, this is the third-largest third
        /// argument after 238 and 198.
        /// </summary>
        public static string LazyString3111() => Cache[3111] ?? DecodeAndCache(3111, 98158, 182);
        public static string LazyString3112() => Cache[3112] ?? DecodeAndCache(3112, 98340, 24);
        public static string LazyString3113() => Cache[3113] ?? DecodeAndCache(3113, 98364, 9);
        public static string LazyString3114() => Cache[3114] ?? DecodeAndCache(3114, 98373, 36);
        public static string LazyString3115() => Cache[3115] ?? DecodeAndCache(3115, 98409, 23);
        public static string LazyString3116() => Cache[3116] ?? DecodeAndCache(3116, 98432, 8);
        public static string LazyString3117() => Cache[3117] ?? DecodeAndCache(3117, 98440, 26);
        public static string LazyString3118() => Cache[3118] ?? DecodeAndCache(3118, 98466, 27);
        public static string LazyString3119() => Cache[3119] ?? DecodeAndCache(3119, 98493, 13);
        public static string LazyString3120() => Cache[3120] ?? DecodeAndCache(3120, 98506, 29);
        public static string LazyString3121() => Cache[3121] ?? DecodeAndCache(3121, 98535, 16);
        public static string LazyString3122() => Cache[3122] ?? DecodeAndCache(3122, 98551, 16);
        public static string LazyString3123() => Cache[3123] ?? DecodeAndCache(3123, 98567, 6);
        public static string LazyString3124() => Cache[3124] ?? DecodeAndCache(3124, 98573, 17);
        public static string LazyString3125() => Cache[3125] ?? DecodeAndCache(3125, 98590, 13);
        public static string LazyString3126() => Cache[3126] ?? DecodeAndCache(3126, 98603, 7);
        public static string LazyString3127() => Cache[3127] ?? DecodeAndCache(3127, 98610, 42);
        /// <summary>
        /// LazyString3128 to LazyString3135 alternate third arguments of 27 and 57, except for 39
        /// at 3133. The second arguments climb 98652, 98679, 98736, 98763, 98820, 98847, 98886,
        /// 98913, and 98913 + 57 = 98970 starts LazyString3136.
        /// </summary>
        public static string LazyString3128() => Cache[3128] ?? DecodeAndCache(3128, 98652, 27);
        public static string LazyString3129() => Cache[3129] ?? DecodeAndCache(3129, 98679, 57);
        public static string LazyString3130() => Cache[3130] ?? DecodeAndCache(3130, 98736, 27);
        public static string LazyString3131() => Cache[3131] ?? DecodeAndCache(3131, 98763, 57);
        public static string LazyString3132() => Cache[3132] ?? DecodeAndCache(3132, 98820, 27);
        public static string LazyString3133() => Cache[3133] ?? DecodeAndCache(3133, 98847, 39);
        public static string LazyString3134() => Cache[3134] ?? DecodeAndCache(3134, 98886, 27);
        public static string LazyString3135() => Cache[3135] ?? DecodeAndCache(3135, 98913, 57);
        public static string LazyString3136() => Cache[3136] ?? DecodeAndCache(3136, 98970, 20);
        public static string LazyString3137() => Cache[3137] ?? DecodeAndCache(3137, 98990, 18);
        /// <summary>
        /// 99008 + 14 = 99022, and LazyString3139 then adds 5 to reach 99027.
        /// </summary>
        public static string LazyString3138() => Cache[3138] ?? DecodeAndCache(3138, 99008, 14);
        public static string LazyString3139() => Cache[3139] ?? DecodeAndCache(3139, 99022, 5);
        public static string LazyString3140() => Cache[3140] ?? DecodeAndCache(3140, 99027, 32);
        public static string LazyString3141() => Cache[3141] ?? DecodeAndCache(3141, 99059, 20);
        public static string LazyString3142() => Cache[3142] ?? DecodeAndCache(3142, 99079, 25);
        public static string LazyString3143() => Cache[3143] ?? DecodeAndCache(3143, 99104, 11);
        public static string LazyString3144() => Cache[3144] ?? DecodeAndCache(3144, 99115, 34);
        public static string LazyString3145() => Cache[3145] ?? DecodeAndCache(3145, 99149, 18);
        public static string LazyString3146() => Cache[3146] ?? DecodeAndCache(3146, 99167, 32);
        public static string LazyString3147() => Cache[3147] ?? DecodeAndCache(3147, 99199, 56);
        public static string LazyString3148() => Cache[3148] ?? DecodeAndCache(3148, 99255, 38);
        public static string LazyString3149() => Cache[3149] ?? DecodeAndCache(3149, 99293, 19);
        public static string LazyString3150() => Cache[3150] ?? DecodeAndCache(3150, 99312, 65);
        /// <summary>
        /// 99377 + 152 = 99529 starts LazyString3152. LazyString3154 adds 160 from 99660 to reach
        /// 99820.
        /// </summary>
        public static string LazyString3151() => Cache[3151] ?? DecodeAndCache(3151, 99377, 152);
        public static string LazyString3152() => Cache[3152] ?? DecodeAndCache(3152, 99529, 72);
        public static string LazyString3153() => Cache[3153] ?? DecodeAndCache(3153, 99601, 59);
        public static string LazyString3154() => Cache[3154] ?? DecodeAndCache(3154, 99660, 160);
        public static string LazyString3155() => Cache[3155] ?? DecodeAndCache(3155, 99820, 20);
        public static string LazyString3156() => Cache[3156] ?? DecodeAndCache(3156, 99840, 46);
        public static string LazyString3157() => Cache[3157] ?? DecodeAndCache(3157, 99886, 58);
        public static string LazyString3158() => Cache[3158] ?? DecodeAndCache(3158, 99944, 54);
        public static string LazyString3159() => Cache[3159] ?? DecodeAndCache(3159, 99998, 37);
        /// <summary>
        /// The second arguments pass 100000 here: 99998 + 37 = 100035. The largest value reached,
        /// 102659, stays far inside the range of int, the type of these unsuffixed literals.
        /// </summary>
        public static string LazyString3160() => Cache[3160] ?? DecodeAndCache(3160, 100035, 66);
        public static string LazyString3161() => Cache[3161] ?? DecodeAndCache(3161, 100101, 37);
        public static string LazyString3162() => Cache[3162] ?? DecodeAndCache(3162, 100138, 15);
        public static string LazyString3163() => Cache[3163] ?? DecodeAndCache(3163, 100153, 52);
        public static string LazyString3164() => Cache[3164] ?? DecodeAndCache(3164, 100205, 37);
        public static string LazyString3165() => Cache[3165] ?? DecodeAndCache(3165, 100242, 15);
        public static string LazyString3166() => Cache[3166] ?? DecodeAndCache(3166, 100257, 32);
        public static string LazyString3167() => Cache[3167] ?? DecodeAndCache(3167, 100289, 38);
        public static string LazyString3168() => Cache[3168] ?? DecodeAndCache(3168, 100327, 16);
        public static string LazyString3169() => Cache[3169] ?? DecodeAndCache(3169, 100343, 28);
        public static string LazyString3170() => Cache[3170] ?? DecodeAndCache(3170, 100371, 36);
        public static string LazyString3171() => Cache[3171] ?? DecodeAndCache(3171, 100407, 15);
        public static string LazyString3172() => Cache[3172] ?? DecodeAndCache(3172, 100422, 16);
        public static string LazyString3173() => Cache[3173] ?? DecodeAndCache(3173, 100438, 40);
        public static string LazyString3174() => Cache[3174] ?? DecodeAndCache(3174, 100478, 19);
        public static string LazyString3175() => Cache[3175] ?? DecodeAndCache(3175, 100497, 37);
        public static string LazyString3176() => Cache[3176] ?? DecodeAndCache(3176, 100534, 41);
        public static string LazyString3177() => Cache[3177] ?? DecodeAndCache(3177, 100575, 21);
        public static string LazyString3178() => Cache[3178] ?? DecodeAndCache(3178, 100596, 33);
        public static string LazyString3179() => Cache[3179] ?? DecodeAndCache(3179, 100629, 39);
        public static string LazyString3180() => Cache[3180] ?? DecodeAndCache(3180, 100668, 19);
        public static string LazyString3181() => Cache[3181] ?? DecodeAndCache(3181, 100687, 20);
        public static string LazyString3182() => Cache[3182] ?? DecodeAndCache(3182, 100707, 30);
        public static string LazyString3183() => Cache[3183] ?? DecodeAndCache(3183, 100737, 52);
        public static string LazyString3184() => Cache[3184] ?? DecodeAndCache(3184, 100789, 45);
        public static string LazyString3185() => Cache[3185] ?? DecodeAndCache(3185, 100834, 41);
        public static string LazyString3186() => Cache[3186] ?? DecodeAndCache(3186, 100875, 63);
        public static string LazyString3187() => Cache[3187] ?? DecodeAndCache(3187, 100938, 38);
        /// <summary>
        /// 100976 + 6 = 100982. The two getters after this one both add 52, reaching 101034 and
        /// then 101086.
        /// </summary>
        public static string LazyString3188() => Cache[3188] ?? DecodeAndCache(3188, 100976, 6);
        public static string LazyString3189() => Cache[3189] ?? DecodeAndCache(3189, 100982, 52);
        public static string LazyString3190() => Cache[3190] ?? DecodeAndCache(3190, 101034, 52);
        public static string LazyString3191() => Cache[3191] ?? DecodeAndCache(3191, 101086, 23);
        /// <summary>
        /// At 198, this is the second-largest third argument in the file. 101109 + 198 = 101307
        /// becomes the second argument of LazyString3193.
        /// </summary>
        public static string LazyString3192() => Cache[3192] ?? DecodeAndCache(3192, 101109, 198);
        public static string LazyString3193() => Cache[3193] ?? DecodeAndCache(3193, 101307, 45);
        public static string LazyString3194() => Cache[3194] ?? DecodeAndCache(3194, 101352, 15);
        public static string LazyString3195() => Cache[3195] ?? DecodeAndCache(3195, 101367, 31);
        public static string LazyString3196() => Cache[3196] ?? DecodeAndCache(3196, 101398, 53);
        public static string LazyString3197() => Cache[3197] ?? DecodeAndCache(3197, 101451, 25);
        public static string LazyString3198() => Cache[3198] ?? DecodeAndCache(3198, 101476, 93);
        public static string LazyString3199() => Cache[3199] ?? DecodeAndCache(3199, 101569, 39);
        /// <summary>
        /// LazyString3100 starts at 97830 and this getter at 101608. So the third arguments of the
        /// hundred getters 3100 to 3199 add up to 101608 - 97830 = 3778.
        /// </summary>
        public static string LazyString3200() => Cache[3200] ?? DecodeAndCache(3200, 101608, 54);
        public static string LazyString3201() => Cache[3201] ?? DecodeAndCache(3201, 101662, 53);
        public static string LazyString3202() => Cache[3202] ?? DecodeAndCache(3202, 101715, 24);
        public static string LazyString3203() => Cache[3203] ?? DecodeAndCache(3203, 101739, 52);
        public static string LazyString3204() => Cache[3204] ?? DecodeAndCache(3204, 101791, 46);
        public static string LazyString3205() => Cache[3205] ?? DecodeAndCache(3205, 101837, 16);
        public static string LazyString3206() => Cache[3206] ?? DecodeAndCache(3206, 101853, 32);
        public static string LazyString3207() => Cache[3207] ?? DecodeAndCache(3207, 101885, 54);
        public static string LazyString3208() => Cache[3208] ?? DecodeAndCache(3208, 101939, 26);
        public static string LazyString3209() => Cache[3209] ?? DecodeAndCache(3209, 101965, 42);
        public static string LazyString3210() => Cache[3210] ?? DecodeAndCache(3210, 102007, 27);
        public static string LazyString3211() => Cache[3211] ?? DecodeAndCache(3211, 102034, 14);
        public static string LazyString3212() => Cache[3212] ?? DecodeAndCache(3212, 102048, 44);
        public static string LazyString3213() => Cache[3213] ?? DecodeAndCache(3213, 102092, 29);
        public static string LazyString3214() => Cache[3214] ?? DecodeAndCache(3214, 102121, 16);
        public static string LazyString3215() => Cache[3215] ?? DecodeAndCache(3215, 102137, 31);
        public static string LazyString3216() => Cache[3216] ?? DecodeAndCache(3216, 102168, 26);
        public static string LazyString3217() => Cache[3217] ?? DecodeAndCache(3217, 102194, 13);
        public static string LazyString3218() => Cache[3218] ?? DecodeAndCache(3218, 102207, 31);
        public static string LazyString3219() => Cache[3219] ?? DecodeAndCache(3219, 102238, 16);
        /// <summary>
        /// 102254 + 62 = 102316 starts LazyString3221. The remaining getters add 53, 48, 67, 51 and
        /// 59 before the last one.
        /// </summary>
        public static string LazyString3220() => Cache[3220] ?? DecodeAndCache(3220, 102254, 62);
        public static string LazyString3221() => Cache[3221] ?? DecodeAndCache(3221, 102316, 53);
        public static string LazyString3222() => Cache[3222] ?? DecodeAndCache(3222, 102369, 48);
        public static string LazyString3223() => Cache[3223] ?? DecodeAndCache(3223, 102417, 67);
        public static string LazyString3224() => Cache[3224] ?? DecodeAndCache(3224, 102484, 51);
        public static string LazyString3225() => Cache[3225] ?? DecodeAndCache(3225, 102535, 59);
        /// <summary>
        /// The final getter: 102594 + 65 = 102659 is where the chain stops. The third arguments of
        /// all 393 getters therefore total 102659 - 87254 = 15405.
        /// </summary>
        public static string LazyString3226() => Cache[3226] ?? DecodeAndCache(3226, 102594, 65);
    }
}
