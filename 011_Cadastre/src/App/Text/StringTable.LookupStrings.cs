/*
 * Maps each index from 3848 to 4234 to a static accessor that returns the string held in Cache at
 * that index or, when that slot is null, the result of Decode called with the same index, a start
 * offset and a length. The 387 accessors share two pieces of state: the Cache, indexed by the
 * number that names each method, and whatever data Decode reads at the given offset. The offsets
 * are laid out back to back, each accessor's offset being the previous offset plus the previous
 * length, so the spans run from 30784 up to 49479 with no gap and no overlap. No call order is
 * required, since any accessor may be called first, and a non-null cache slot keeps Decode from
 * running at all.
 */
namespace App.Text {
  internal partial class StringTable {
    /// <summary>
    /// Starts a run of fixed-width entries: from 3848 through 3867 every length is 8 and every
    /// offset is eight times the index. For example, 3848 × 8 = 30784, so the following entry
    /// starts at 30784 + 8 = 30792.
    /// </summary>
    public static string LookupString3848() {
      // The ?? operator evaluates Cache[3848] first and calls Decode only when that slot is null.
      // A cached non-null string is returned as it stands, and Decode is not invoked.
      return Cache[3848]??Decode(3848, 30784, 8);
    }
    /// <summary>
    /// The offset 30792 is the previous start 30784 plus the previous length 8. This chaining is
    /// the rule every accessor below keeps.
    /// </summary>
    public static string LookupString3849() {
      return Cache[3849]??Decode(3849, 30792, 8);
    }
    public static string LookupString3850() {
      return Cache[3850]??Decode(3850, 30800, 8);
    }
    /// <summary>
    /// The number 3851 appears twice and must match in both places, once as the Cache slot and once
    /// as Decode's first argument. An accessor that used one index for the slot and another for
    /// Decode would return one entry's cached text but decode a different entry's span.
    /// </summary>
    public static string LookupString3851() {
      // An empty string in Cache[3851] is still returned, because ?? tests only for null and not
      // for emptiness.
      return Cache[3851]??Decode(3851, 30808, 8);
    }
    public static string LookupString3852() {
      return Cache[3852]??Decode(3852, 30816, 8);
    }
    public static string LookupString3853() {
      return Cache[3853]??Decode(3853, 30824, 8);
    }
    public static string LookupString3854() {
      return Cache[3854]??Decode(3854, 30832, 8);
    }
    public static string LookupString3855() {
      return Cache[3855]??Decode(3855, 30840, 8);
    }
    /// <summary>
    /// Here 30848 = 30784 + 8 × (3856 − 3848), the same stride of 8 as its neighbours in this run.
    /// </summary>
    public static string LookupString3856() {
      return Cache[3856]??Decode(3856, 30848, 8);
    }
    public static string LookupString3857() {
      return Cache[3857]??Decode(3857, 30856, 8);
    }
    /// <summary>
    /// The span covers 30864 through 30871, and the next accessor starts at exactly 30872.
    /// </summary>
    public static string LookupString3858() {
      return Cache[3858]??Decode(3858, 30864, 8);
    }
    public static string LookupString3859() {
      return Cache[3859]??Decode(3859, 30872, 8);
    }
    public static string LookupString3860() {
      return Cache[3860]??Decode(3860, 30880, 8);
    }
    public static string LookupString3861() {
      return Cache[3861]??Decode(3861, 30888, 8);
    }
    public static string LookupString3862() {
      return Cache[3862]??Decode(3862, 30896, 8);
    }
    public static string LookupString3863() {
      return Cache[3863]??Decode(3863, 30904, 8);
    }
    public static string LookupString3864() {
      return Cache[3864]??Decode(3864, 30912, 8);
    }
    public static string LookupString3865() {
      return Cache[3865]??Decode(3865, 30920, 8);
    }
    public static string LookupString3866() {
      return Cache[3866]??Decode(3866, 30928, 8);
    }
    /// <summary>
    /// This is the last entry of the length-8 run. Its span 30936–30943 ends exactly where
    /// LookupString3868 begins at 30944.
    /// </summary>
    public static string LookupString3867() {
      return Cache[3867]??Decode(3867, 30936, 8);
    }
    /// <summary>
    /// This is the first single-unit entry, and the stride changes here. From LookupString3869 on,
    /// the offset no longer equals eight times the index: 3869 × 8 = 30952, but that accessor
    /// passes 30945.
    /// </summary>
    public static string LookupString3868() {
      // The value Decode returns is handed straight back to the caller. Nothing on this line
      // writes it into Cache[3868], so whether a later call skips Decode depends on the slot being
      // filled somewhere else.
      return Cache[3868]??Decode(3868, 30944, 1);
    }
    public static string LookupString3869() {
      return Cache[3869]??Decode(3869, 30945, 1);
    }
    /// <summary>
    /// A length of 114 pushes the next start to 30946 + 114 = 31060, which is the offset
    /// LookupString3871 passes. Lengthening or shortening any one entry would shift every later
    /// offset by the same amount.
    /// </summary>
    public static string LookupString3870() {
      return Cache[3870]??Decode(3870, 30946, 114);
    }
    public static string LookupString3871() {
      return Cache[3871]??Decode(3871, 31060, 13);
    }
    public static string LookupString3872() {
      // This long entry occupies 176 units: 31073 + 176 = 31249, which is where LookupString3873
      // starts.
      return Cache[3872]??Decode(3872, 31073, 176);
    }
    public static string LookupString3873() {
      return Cache[3873]??Decode(3873, 31249, 24);
    }
    public static string LookupString3874() {
      return Cache[3874]??Decode(3874, 31273, 43);
    }
    public static string LookupString3875() {
      return Cache[3875]??Decode(3875, 31316, 21);
    }
    /// <summary>
    /// The offset follows from the prior entry: 31316 + 21 = 31337. Its own 67 units then reach
    /// 31404.
    /// </summary>
    public static string LookupString3876() {
      return Cache[3876]??Decode(3876, 31337, 67);
    }
    public static string LookupString3877() {
      return Cache[3877]??Decode(3877, 31404, 73);
    }
    public static string LookupString3878() {
      return Cache[3878]??Decode(3878, 31477, 11);
    }
    public static string LookupString3879() {
      return Cache[3879]??Decode(3879, 31488, 17);
    }
    public static string LookupString3880() {
      return Cache[3880]??Decode(3880, 31505, 19);
    }
    public static string LookupString3881() {
      return Cache[3881]??Decode(3881, 31524, 19);
    }
    public static string LookupString3882() {
      return Cache[3882]??Decode(3882, 31543, 18);
    }
    public static string LookupString3883() {
      return Cache[3883]??Decode(3883, 31561, 6);
    }
    /// <summary>
    /// This one-unit span sits at 31567 alone, and LookupString3885 resumes at 31568.
    /// </summary>
    public static string LookupString3884() {
      return Cache[3884]??Decode(3884, 31567, 1);
    }
    public static string LookupString3885() {
      return Cache[3885]??Decode(3885, 31568, 2);
    }
    public static string LookupString3886() {
      return Cache[3886]??Decode(3886, 31570, 24);
    }
    public static string LookupString3887() {
      return Cache[3887]??Decode(3887, 31594, 13);
    }
    public static string LookupString3888() {
      return Cache[3888]??Decode(3888, 31607, 10);
    }
    public static string LookupString3889() {
      return Cache[3889]??Decode(3889, 31617, 8);
    }
    /// <summary>
    /// A one-unit entry between lengths 8 and 9: 31617 + 8 = 31625, and 31625 + 1 = 31626 for the
    /// next accessor.
    /// </summary>
    public static string LookupString3890() {
      return Cache[3890]??Decode(3890, 31625, 1);
    }
    public static string LookupString3891() {
      return Cache[3891]??Decode(3891, 31626, 9);
    }
    public static string LookupString3892() {
      return Cache[3892]??Decode(3892, 31635, 15);
    }
    /// <summary>
    /// Length 0 at offset 31650 makes this span empty. The caller gets whatever Decode yields for a
    /// zero length whenever Cache[3893] is null.
    /// </summary>
    public static string LookupString3893() {
      return Cache[3893]??Decode(3893, 31650, 0);
    }
    /// <summary>
    /// This accessor shares start 31650 with the empty LookupString3893 entry without overlapping
    /// it. Its own 12 units end at 31662, where LookupString3895 begins.
    /// </summary>
    public static string LookupString3894() {
      return Cache[3894]??Decode(3894, 31650, 12);
    }
    public static string LookupString3895() {
      return Cache[3895]??Decode(3895, 31662, 27);
    }
    public static string LookupString3896() {
      return Cache[3896]??Decode(3896, 31689, 5);
    }
    public static string LookupString3897() {
      return Cache[3897]??Decode(3897, 31694, 7);
    }
    public static string LookupString3898() {
      return Cache[3898]??Decode(3898, 31701, 11);
    }
    /// <summary>
    /// At 49 units this span runs 31712 + 49 = 31761, the start of LookupString3900.
    /// </summary>
    public static string LookupString3899() {
      return Cache[3899]??Decode(3899, 31712, 49);
    }
    public static string LookupString3900() {
      return Cache[3900]??Decode(3900, 31761, 6);
    }
    public static string LookupString3901() {
      return Cache[3901]??Decode(3901, 31767, 4);
    }
    public static string LookupString3902() {
      return Cache[3902]??Decode(3902, 31771, 10);
    }
    public static string LookupString3903() {
      return Cache[3903]??Decode(3903, 31781, 15);
    }
    public static string LookupString3904() {
      return Cache[3904]??Decode(3904, 31796, 17);
    }
    public static string LookupString3905() {
      return Cache[3905]??Decode(3905, 31813, 8);
    }
    /// <summary>
    /// The 54-unit span from 31821 ends at 31875. That is the offset LookupString3907 passes.
    /// </summary>
    public static string LookupString3906() {
      return Cache[3906]??Decode(3906, 31821, 54);
    }
    public static string LookupString3907() {
      return Cache[3907]??Decode(3907, 31875, 9);
    }
    public static string LookupString3908() {
      return Cache[3908]??Decode(3908, 31884, 57);
    }
    public static string LookupString3909() {
      return Cache[3909]??Decode(3909, 31941, 8);
    }
    /// <summary>
    /// Lengths alternate 26, 9, 26, 9 across LookupString3910 to 3913, yet the offsets still chain:
    /// 31949 + 26 = 31975, + 9 = 31984, + 26 = 32010, + 9 = 32019.
    /// </summary>
    public static string LookupString3910() {
      return Cache[3910]??Decode(3910, 31949, 26);
    }
    public static string LookupString3911() {
      return Cache[3911]??Decode(3911, 31975, 9);
    }
    public static string LookupString3912() {
      return Cache[3912]??Decode(3912, 31984, 26);
    }
    public static string LookupString3913() {
      return Cache[3913]??Decode(3913, 32010, 9);
    }
    /// <summary>
    /// The 35 units here take the next start from 32019 to 32054.
    /// </summary>
    public static string LookupString3914() {
      return Cache[3914]??Decode(3914, 32019, 35);
    }
    public static string LookupString3915() {
      return Cache[3915]??Decode(3915, 32054, 8);
    }
    public static string LookupString3916() {
      return Cache[3916]??Decode(3916, 32062, 23);
    }
    public static string LookupString3917() {
      return Cache[3917]??Decode(3917, 32085, 22);
    }
    public static string LookupString3918() {
      return Cache[3918]??Decode(3918, 32107, 23);
    }
    public static string LookupString3919() {
      return Cache[3919]??Decode(3919, 32130, 23);
    }
    /// <summary>
    /// This entry is 143 units long: 32153 + 143 = 32296, the offset of LookupString3921.
    /// </summary>
    public static string LookupString3920() {
      return Cache[3920]??Decode(3920, 32153, 143);
    }
    public static string LookupString3921() {
      return Cache[3921]??Decode(3921, 32296, 8);
    }
    public static string LookupString3922() {
      // This is a two-unit span, followed by a one-unit span at 32306 and a 16-unit span at 32307.
      return Cache[3922]??Decode(3922, 32304, 2);
    }
    public static string LookupString3923() {
      return Cache[3923]??Decode(3923, 32306, 1);
    }
    public static string LookupString3924() {
      return Cache[3924]??Decode(3924, 32307, 16);
    }
    public static string LookupString3925() {
      return Cache[3925]??Decode(3925, 32323, 2);
    }
    /// <summary>
    /// This entry and LookupString3927 both have length 33, so their starts differ by exactly 33:
    /// 32325 and 32358.
    /// </summary>
    public static string LookupString3926() {
      return Cache[3926]??Decode(3926, 32325, 33);
    }
    public static string LookupString3927() {
      return Cache[3927]??Decode(3927, 32358, 33);
    }
    /// <summary>
    /// The 41 units from 32391 end at 32432, where LookupString3929 starts.
    /// </summary>
    public static string LookupString3928() {
      return Cache[3928]??Decode(3928, 32391, 41);
    }
    public static string LookupString3929() {
      return Cache[3929]??Decode(3929, 32432, 12);
    }
    public static string LookupString3930() {
      return Cache[3930]??Decode(3930, 32444, 5);
    }
    public static string LookupString3931() {
      return Cache[3931]??Decode(3931, 32449, 13);
    }
    public static string LookupString3932() {
      return Cache[3932]??Decode(3932, 32462, 20);
    }
    public static string LookupString3933() {
      return Cache[3933]??Decode(3933, 32482, 13);
    }
    public static string LookupString3934() {
      return Cache[3934]??Decode(3934, 32495, 15);
    }
    public static string LookupString3935() {
      return Cache[3935]??Decode(3935, 32510, 18);
    }
    public static string LookupString3936() {
      return Cache[3936]??Decode(3936, 32528, 24);
    }
    public static string LookupString3937() {
      return Cache[3937]??Decode(3937, 32552, 20);
    }
    public static string LookupString3938() {
      return Cache[3938]??Decode(3938, 32572, 16);
    }
    public static string LookupString3939() {
      return Cache[3939]??Decode(3939, 32588, 20);
    }
    /// <summary>
    /// Here 32608 + 29 = 32637 gives LookupString3941 its start.
    /// </summary>
    public static string LookupString3940() {
      return Cache[3940]??Decode(3940, 32608, 29);
    }
    public static string LookupString3941() {
      return Cache[3941]??Decode(3941, 32637, 8);
    }
    public static string LookupString3942() {
      return Cache[3942]??Decode(3942, 32645, 10);
    }
    public static string LookupString3943() {
      return Cache[3943]??Decode(3943, 32655, 22);
    }
    public static string LookupString3944() {
      return Cache[3944]??Decode(3944, 32677, 18);
    }
    public static string LookupString3945() {
      return Cache[3945]??Decode(3945, 32695, 20);
    }
    public static string LookupString3946() {
      return Cache[3946]??Decode(3946, 32715, 18);
    }
    public static string LookupString3947() {
      return Cache[3947]??Decode(3947, 32733, 17);
    }
    /// <summary>
    /// Two three-unit entries, this one and LookupString3950, bracket a 17-unit span: 32750 + 3 =
    /// 32753, + 17 = 32770, + 3 = 32773.
    /// </summary>
    public static string LookupString3948() {
      return Cache[3948]??Decode(3948, 32750, 3);
    }
    public static string LookupString3949() {
      return Cache[3949]??Decode(3949, 32753, 17);
    }
    public static string LookupString3950() {
      return Cache[3950]??Decode(3950, 32770, 3);
    }
    public static string LookupString3951() {
      return Cache[3951]??Decode(3951, 32773, 18);
    }
    public static string LookupString3952() {
      return Cache[3952]??Decode(3952, 32791, 15);
    }
    public static string LookupString3953() {
      return Cache[3953]??Decode(3953, 32806, 14);
    }
    public static string LookupString3954() {
      return Cache[3954]??Decode(3954, 32820, 15);
    }
    public static string LookupString3955() {
      return Cache[3955]??Decode(3955, 32835, 14);
    }
    /// <summary>
    /// The 32-unit span from 32849 ends at 32881, which is where the 34-unit LookupString3957
    /// begins.
    /// </summary>
    public static string LookupString3956() {
      return Cache[3956]??Decode(3956, 32849, 32);
    }
    public static string LookupString3957() {
      return Cache[3957]??Decode(3957, 32881, 34);
    }
    public static string LookupString3958() {
      return Cache[3958]??Decode(3958, 32915, 15);
    }
    public static string LookupString3959() {
      return Cache[3959]??Decode(3959, 32930, 21);
    }
    public static string LookupString3960() {
      return Cache[3960]??Decode(3960, 32951, 14);
    }
    public static string LookupString3961() {
      return Cache[3961]??Decode(3961, 32965, 17);
    }
    /// <summary>
    /// This is a four-unit span at 32982, and LookupString3963 starts right after it at 32986.
    /// </summary>
    public static string LookupString3962() {
      return Cache[3962]??Decode(3962, 32982, 4);
    }
    public static string LookupString3963() {
      return Cache[3963]??Decode(3963, 32986, 11);
    }
    public static string LookupString3964() {
      return Cache[3964]??Decode(3964, 32997, 15);
    }
    public static string LookupString3965() {
      return Cache[3965]??Decode(3965, 33012, 27);
    }
    public static string LookupString3966() {
      return Cache[3966]??Decode(3966, 33039, 11);
    }
    public static string LookupString3967() {
      return Cache[3967]??Decode(3967, 33050, 4);
    }
    public static string LookupString3968() {
      return Cache[3968]??Decode(3968, 33054, 19);
    }
    public static string LookupString3969() {
      return Cache[3969]??Decode(3969, 33073, 18);
    }
    public static string LookupString3970() {
      return Cache[3970]??Decode(3970, 33091, 11);
    }
    /// <summary>
    /// This entry and LookupString3972 are both 28 units, so 33102 + 28 = 33130 and 33130 + 28 =
    /// 33158.
    /// </summary>
    public static string LookupString3971() {
      return Cache[3971]??Decode(3971, 33102, 28);
    }
    public static string LookupString3972() {
      return Cache[3972]??Decode(3972, 33130, 28);
    }
    public static string LookupString3973() {
      return Cache[3973]??Decode(3973, 33158, 17);
    }
    public static string LookupString3974() {
      return Cache[3974]??Decode(3974, 33175, 11);
    }
    public static string LookupString3975() {
      return Cache[3975]??Decode(3975, 33186, 18);
    }
    public static string LookupString3976() {
      return Cache[3976]??Decode(3976, 33204, 33);
    }
    public static string LookupString3977() {
      return Cache[3977]??Decode(3977, 33237, 28);
    }
    public static string LookupString3978() {
      return Cache[3978]??Decode(3978, 33265, 32);
    }
    /// <summary>
    /// The 38 units starting at 33297 reach 33335, the offset of LookupString3980.
    /// </summary>
    public static string LookupString3979() {
      return Cache[3979]??Decode(3979, 33297, 38);
    }
    public static string LookupString3980() {
      return Cache[3980]??Decode(3980, 33335, 12);
    }
    public static string LookupString3981() {
      return Cache[3981]??Decode(3981, 33347, 17);
    }
    public static string LookupString3982() {
      return Cache[3982]??Decode(3982, 33364, 28);
    }
    public static string LookupString3983() {
      return Cache[3983]??Decode(3983, 33392, 11);
    }
    public static string LookupString3984() {
      return Cache[3984]??Decode(3984, 33403, 12);
    }
    public static string LookupString3985() {
      return Cache[3985]??Decode(3985, 33415, 21);
    }
    /// <summary>
    /// Here 33436 + 4 = 33440, and LookupString3987 follows with 6 units to 33446.
    /// </summary>
    public static string LookupString3986() {
      return Cache[3986]??Decode(3986, 33436, 4);
    }
    public static string LookupString3987() {
      return Cache[3987]??Decode(3987, 33440, 6);
    }
    public static string LookupString3988() {
      return Cache[3988]??Decode(3988, 33446, 14);
    }
    public static string LookupString3989() {
      return Cache[3989]??Decode(3989, 33460, 14);
    }
    public static string LookupString3990() {
      return Cache[3990]??Decode(3990, 33474, 10);
    }
    public static string LookupString3991() {
      return Cache[3991]??Decode(3991, 33484, 23);
    }
    public static string LookupString3992() {
      return Cache[3992]??Decode(3992, 33507, 11);
    }
    public static string LookupString3993() {
      return Cache[3993]??Decode(3993, 33518, 14);
    }
    /// <summary>
    /// This entry and LookupString3995 carry 40 and 42 units, taking the offsets from 33532 to
    /// 33572 and then to 33614.
    /// </summary>
    public static string LookupString3994() {
      return Cache[3994]??Decode(3994, 33532, 40);
    }
    public static string LookupString3995() {
      return Cache[3995]??Decode(3995, 33572, 42);
    }
    public static string LookupString3996() {
      return Cache[3996]??Decode(3996, 33614, 24);
    }
    public static string LookupString3997() {
      return Cache[3997]??Decode(3997, 33638, 10);
    }
    public static string LookupString3998() {
      return Cache[3998]??Decode(3998, 33648, 7);
    }
    public static string LookupString3999() {
      return Cache[3999]??Decode(3999, 33655, 4);
    }
    public static string LookupString4000() {
      return Cache[4000]??Decode(4000, 33659, 10);
    }
    /// <summary>
    /// A 76-unit entry: 33669 + 76 = 33745, the start of LookupString4002.
    /// </summary>
    public static string LookupString4001() {
      return Cache[4001]??Decode(4001, 33669, 76);
    }
    public static string LookupString4002() {
      return Cache[4002]??Decode(4002, 33745, 12);
    }
    /// <summary>
    /// A single unit sits at 33757 between two 12-unit spans, at 33745 and 33758.
    /// </summary>
    public static string LookupString4003() {
      return Cache[4003]??Decode(4003, 33757, 1);
    }
    public static string LookupString4004() {
      return Cache[4004]??Decode(4004, 33758, 12);
    }
    /// <summary>
    /// From here through LookupString4009, five single-unit spans occupy 33770, 33771, 33772, 33773
    /// and 33774 in turn.
    /// </summary>
    public static string LookupString4005() {
      return Cache[4005]??Decode(4005, 33770, 1);
    }
    public static string LookupString4006() {
      return Cache[4006]??Decode(4006, 33771, 1);
    }
    public static string LookupString4007() {
      return Cache[4007]??Decode(4007, 33772, 1);
    }
    public static string LookupString4008() {
      return Cache[4008]??Decode(4008, 33773, 1);
    }
    public static string LookupString4009() {
      return Cache[4009]??Decode(4009, 33774, 1);
    }
    /// <summary>
    /// This two-unit entry picks up at 33775, right after the last single-unit span, and ends at
    /// 33777.
    /// </summary>
    public static string LookupString4010() {
      return Cache[4010]??Decode(4010, 33775, 2);
    }
    public static string LookupString4011() {
      return Cache[4011]??Decode(4011, 33777, 12);
    }
    public static string LookupString4012() {
      return Cache[4012]??Decode(4012, 33789, 10);
    }
    public static string LookupString4013() {
      return Cache[4013]??Decode(4013, 33799, 8);
    }
    public static string LookupString4014() {
      return Cache[4014]??Decode(4014, 33807, 8);
    }
    public static string LookupString4015() {
      return Cache[4015]??Decode(4015, 33815, 24);
    }
    public static string LookupString4016() {
      return Cache[4016]??Decode(4016, 33839, 27);
    }
    /// <summary>
    /// Three two-unit entries in a row, this one and LookupString4018 and 4019, start at 33866,
    /// 33868 and 33870. The next start is 33872.
    /// </summary>
    public static string LookupString4017() {
      return Cache[4017]??Decode(4017, 33866, 2);
    }
    public static string LookupString4018() {
      return Cache[4018]??Decode(4018, 33868, 2);
    }
    public static string LookupString4019() {
      return Cache[4019]??Decode(4019, 33870, 2);
    }
    public static string LookupString4020() {
      return Cache[4020]??Decode(4020, 33872, 15);
    }
    public static string LookupString4021() {
      return Cache[4021]??Decode(4021, 33887, 7);
    }
    public static string LookupString4022() {
      return Cache[4022]??Decode(4022, 33894, 5);
    }
    public static string LookupString4023() {
      return Cache[4023]??Decode(4023, 33899, 6);
    }
    public static string LookupString4024() {
      return Cache[4024]??Decode(4024, 33905, 7);
    }
    public static string LookupString4025() {
      return Cache[4025]??Decode(4025, 33912, 9);
    }
    public static string LookupString4026() {
      return Cache[4026]??Decode(4026, 33921, 9);
    }
    public static string LookupString4027() {
      return Cache[4027]??Decode(4027, 33930, 15);
    }
    /// <summary>
    /// This entry and LookupString4029 are 17 units each: 33945 + 17 = 33962, + 17 = 33979.
    /// </summary>
    public static string LookupString4028() {
      return Cache[4028]??Decode(4028, 33945, 17);
    }
    public static string LookupString4029() {
      return Cache[4029]??Decode(4029, 33962, 17);
    }
    public static string LookupString4030() {
      return Cache[4030]??Decode(4030, 33979, 9);
    }
    public static string LookupString4031() {
      return Cache[4031]??Decode(4031, 33988, 9);
    }
    public static string LookupString4032() {
      return Cache[4032]??Decode(4032, 33997, 11);
    }
    public static string LookupString4033() {
      return Cache[4033]??Decode(4033, 34008, 14);
    }
    /// <summary>
    /// The 51 units from 34022 end at 34073, which LookupString4035 uses as its start.
    /// </summary>
    public static string LookupString4034() {
      return Cache[4034]??Decode(4034, 34022, 51);
    }
    public static string LookupString4035() {
      return Cache[4035]??Decode(4035, 34073, 22);
    }
    public static string LookupString4036() {
      return Cache[4036]??Decode(4036, 34095, 8);
    }
    public static string LookupString4037() {
      return Cache[4037]??Decode(4037, 34103, 5);
    }
    public static string LookupString4038() {
      return Cache[4038]??Decode(4038, 34108, 7);
    }
    public static string LookupString4039() {
      return Cache[4039]??Decode(4039, 34115, 10);
    }
    public static string LookupString4040() {
      return Cache[4040]??Decode(4040, 34125, 10);
    }
    public static string LookupString4041() {
      return Cache[4041]??Decode(4041, 34135, 4);
    }
    /// <summary>
    /// Here 34139 + 72 = 34211 sets up LookupString4043, which adds 41 more to reach 34252.
    /// </summary>
    public static string LookupString4042() {
      return Cache[4042]??Decode(4042, 34139, 72);
    }
    public static string LookupString4043() {
      return Cache[4043]??Decode(4043, 34211, 41);
    }
    public static string LookupString4044() {
      return Cache[4044]??Decode(4044, 34252, 44);
    }
    public static string LookupString4045() {
      return Cache[4045]??Decode(4045, 34296, 9);
    }
    public static string LookupString4046() {
      return Cache[4046]??Decode(4046, 34305, 9);
    }
    public static string LookupString4047() {
      return Cache[4047]??Decode(4047, 34314, 3);
    }
    /// <summary>
    /// A 90-unit span: 34317 + 90 = 34407.
    /// </summary>
    public static string LookupString4048() {
      return Cache[4048]??Decode(4048, 34317, 90);
    }
    public static string LookupString4049() {
      return Cache[4049]??Decode(4049, 34407, 20);
    }
    public static string LookupString4050() {
      return Cache[4050]??Decode(4050, 34427, 7);
    }
    public static string LookupString4051() {
      return Cache[4051]??Decode(4051, 34434, 2);
    }
    public static string LookupString4052() {
      return Cache[4052]??Decode(4052, 34436, 62);
    }
    public static string LookupString4053() {
      return Cache[4053]??Decode(4053, 34498, 6);
    }
    public static string LookupString4054() {
      return Cache[4054]??Decode(4054, 34504, 8);
    }
    /// <summary>
    /// This entry and LookupString4056 are both 106 units, so the starts step 34512, 34618, 34724.
    /// </summary>
    public static string LookupString4055() {
      return Cache[4055]??Decode(4055, 34512, 106);
    }
    public static string LookupString4056() {
      return Cache[4056]??Decode(4056, 34618, 106);
    }
    public static string LookupString4057() {
      return Cache[4057]??Decode(4057, 34724, 65);
    }
    public static string LookupString4058() {
      return Cache[4058]??Decode(4058, 34789, 12);
    }
    public static string LookupString4059() {
      return Cache[4059]??Decode(4059, 34801, 4);
    }
    public static string LookupString4060() {
      return Cache[4060]??Decode(4060, 34805, 7);
    }
    public static string LookupString4061() {
      return Cache[4061]??Decode(4061, 34812, 8);
    }
    public static string LookupString4062() {
      return Cache[4062]??Decode(4062, 34820, 11);
    }
    public static string LookupString4063() {
      return Cache[4063]??Decode(4063, 34831, 2);
    }
    /// <summary>
    /// This span is 262 units, running from 34833 to 35095, where the two-unit LookupString4065
    /// begins.
    /// </summary>
    public static string LookupString4064() {
      return Cache[4064]??Decode(4064, 34833, 262);
    }
    public static string LookupString4065() {
      return Cache[4065]??Decode(4065, 35095, 2);
    }
    public static string LookupString4066() {
      return Cache[4066]??Decode(4066, 35097, 1);
    }
    public static string LookupString4067() {
      return Cache[4067]??Decode(4067, 35098, 119);
    }
    public static string LookupString4068() {
      return Cache[4068]??Decode(4068, 35217, 12);
    }
    public static string LookupString4069() {
      return Cache[4069]??Decode(4069, 35229, 15);
    }
    /// <summary>
    /// Here 35244 + 246 = 35490 gives the start of LookupString4071.
    /// </summary>
    public static string LookupString4070() {
      return Cache[4070]??Decode(4070, 35244, 246);
    }
    public static string LookupString4071() {
      return Cache[4071]??Decode(4071, 35490, 11);
    }
    public static string LookupString4072() {
      return Cache[4072]??Decode(4072, 35501, 21);
    }
    public static string LookupString4073() {
      return Cache[4073]??Decode(4073, 35522, 21);
    }
    public static string LookupString4074() {
      return Cache[4074]??Decode(4074, 35543, 48);
    }
    public static string LookupString4075() {
      return Cache[4075]??Decode(4075, 35591, 3);
    }
    public static string LookupString4076() {
      return Cache[4076]??Decode(4076, 35594, 21);
    }
    public static string LookupString4077() {
      return Cache[4077]??Decode(4077, 35615, 11);
    }
    public static string LookupString4078() {
      return Cache[4078]??Decode(4078, 35626, 27);
    }
    /// <summary>
    /// With 713 units this is the longest span in this accessor set. It runs from 35653 to 36366,
    /// the offset LookupString4080 passes.
    /// </summary>
    public static string LookupString4079() {
      return Cache[4079]??Decode(4079, 35653, 713);
    }
    public static string LookupString4080() {
      return Cache[4080]??Decode(4080, 36366, 18);
    }
    public static string LookupString4081() {
      return Cache[4081]??Decode(4081, 36384, 97);
    }
    /// <summary>
    /// The 102 units from 36481 end at 36583.
    /// </summary>
    public static string LookupString4082() {
      return Cache[4082]??Decode(4082, 36481, 102);
    }
    public static string LookupString4083() {
      return Cache[4083]??Decode(4083, 36583, 19);
    }
    public static string LookupString4084() {
      return Cache[4084]??Decode(4084, 36602, 114);
    }
    public static string LookupString4085() {
      return Cache[4085]??Decode(4085, 36716, 28);
    }
    public static string LookupString4086() {
      return Cache[4086]??Decode(4086, 36744, 22);
    }
    public static string LookupString4087() {
      return Cache[4087]??Decode(4087, 36766, 125);
    }
    public static string LookupString4088() {
      return Cache[4088]??Decode(4088, 36891, 139);
    }
    /// <summary>
    /// Here 37030 + 149 = 37179, and LookupString4090 adds 106 to reach 37285.
    /// </summary>
    public static string LookupString4089() {
      return Cache[4089]??Decode(4089, 37030, 149);
    }
    public static string LookupString4090() {
      return Cache[4090]??Decode(4090, 37179, 106);
    }
    public static string LookupString4091() {
      return Cache[4091]??Decode(4091, 37285, 132);
    }
    public static string LookupString4092() {
      return Cache[4092]??Decode(4092, 37417, 12);
    }
    public static string LookupString4093() {
      return Cache[4093]??Decode(4093, 37429, 117);
    }
    public static string LookupString4094() {
      return Cache[4094]??Decode(4094, 37546, 134);
    }
    public static string LookupString4095() {
      return Cache[4095]??Decode(4095, 37680, 22);
    }
    public static string LookupString4096() {
      return Cache[4096]??Decode(4096, 37702, 130);
    }
    /// <summary>
    /// A 188-unit span: 37832 + 188 = 38020, the start of LookupString4098.
    /// </summary>
    public static string LookupString4097() {
      return Cache[4097]??Decode(4097, 37832, 188);
    }
    public static string LookupString4098() {
      return Cache[4098]??Decode(4098, 38020, 42);
    }
    public static string LookupString4099() {
      return Cache[4099]??Decode(4099, 38062, 7);
    }
    public static string LookupString4100() {
      return Cache[4100]??Decode(4100, 38069, 94);
    }
    public static string LookupString4101() {
      return Cache[4101]??Decode(4101, 38163, 9);
    }
    public static string LookupString4102() {
      return Cache[4102]??Decode(4102, 38172, 115);
    }
    /// <summary>
    /// This entry and LookupString4105 are both 179 units, separated by a 28-unit span. So 38287 +
    /// 179 = 38466, + 28 = 38494, + 179 = 38673.
    /// </summary>
    public static string LookupString4103() {
      return Cache[4103]??Decode(4103, 38287, 179);
    }
    public static string LookupString4104() {
      return Cache[4104]??Decode(4104, 38466, 28);
    }
    public static string LookupString4105() {
      return Cache[4105]??Decode(4105, 38494, 179);
    }
    public static string LookupString4106() {
      return Cache[4106]??Decode(4106, 38673, 111);
    }
    public static string LookupString4107() {
      return Cache[4107]??Decode(4107, 38784, 73);
    }
    /// <summary>
    /// The 154 units from 38857 reach 39011.
    /// </summary>
    public static string LookupString4108() {
      return Cache[4108]??Decode(4108, 38857, 154);
    }
    public static string LookupString4109() {
      return Cache[4109]??Decode(4109, 39011, 28);
    }
    public static string LookupString4110() {
      return Cache[4110]??Decode(4110, 39039, 10);
    }
    public static string LookupString4111() {
      return Cache[4111]??Decode(4111, 39049, 21);
    }
    public static string LookupString4112() {
      return Cache[4112]??Decode(4112, 39070, 15);
    }
    public static string LookupString4113() {
      return Cache[4113]??Decode(4113, 39085, 178);
    }
    public static string LookupString4114() {
      return Cache[4114]??Decode(4114, 39263, 14);
    }
    public static string LookupString4115() {
      // A 183-unit span: 39277 + 183 = 39460.
      return Cache[4115]??Decode(4115, 39277, 183);
    }
    public static string LookupString4116() {
      return Cache[4116]??Decode(4116, 39460, 44);
    }
    public static string LookupString4117() {
      return Cache[4117]??Decode(4117, 39504, 149);
    }
    public static string LookupString4118() {
      return Cache[4118]??Decode(4118, 39653, 18);
    }
    public static string LookupString4119() {
      return Cache[4119]??Decode(4119, 39671, 47);
    }
    /// <summary>
    /// This span is 339 units, from 39718 to 40057, where LookupString4121 starts.
    /// </summary>
    public static string LookupString4120() {
      return Cache[4120]??Decode(4120, 39718, 339);
    }
    public static string LookupString4121() {
      return Cache[4121]??Decode(4121, 40057, 11);
    }
    public static string LookupString4122() {
      return Cache[4122]??Decode(4122, 40068, 40);
    }
    /// <summary>
    /// Short and long entries alternate from here to LookupString4131: 17, 81, 17, 64, 17, 66, 17,
    /// 71, 18. The offsets still chain, for example 40108 + 17 = 40125 and 40125 + 81 = 40206.
    /// </summary>
    public static string LookupString4123() {
      return Cache[4123]??Decode(4123, 40108, 17);
    }
    public static string LookupString4124() {
      return Cache[4124]??Decode(4124, 40125, 81);
    }
    public static string LookupString4125() {
      return Cache[4125]??Decode(4125, 40206, 17);
    }
    public static string LookupString4126() {
      return Cache[4126]??Decode(4126, 40223, 64);
    }
    public static string LookupString4127() {
      return Cache[4127]??Decode(4127, 40287, 17);
    }
    public static string LookupString4128() {
      return Cache[4128]??Decode(4128, 40304, 66);
    }
    public static string LookupString4129() {
      return Cache[4129]??Decode(4129, 40370, 17);
    }
    /// <summary>
    /// The 71-unit span from 40387 ends at 40458, where the 18-unit LookupString4131 begins.
    /// </summary>
    public static string LookupString4130() {
      return Cache[4130]??Decode(4130, 40387, 71);
    }
    public static string LookupString4131() {
      return Cache[4131]??Decode(4131, 40458, 18);
    }
    public static string LookupString4132() {
      return Cache[4132]??Decode(4132, 40476, 64);
    }
    public static string LookupString4133() {
      return Cache[4133]??Decode(4133, 40540, 8);
    }
    public static string LookupString4134() {
      return Cache[4134]??Decode(4134, 40548, 83);
    }
    public static string LookupString4135() {
      return Cache[4135]??Decode(4135, 40631, 23);
    }
    public static string LookupString4136() {
      return Cache[4136]??Decode(4136, 40654, 8);
    }
    public static string LookupString4137() {
      return Cache[4137]??Decode(4137, 40662, 69);
    }
    public static string LookupString4138() {
      return Cache[4138]??Decode(4138, 40731, 30);
    }
    public static string LookupString4139() {
      return Cache[4139]??Decode(4139, 40761, 117);
    }
    /// <summary>
    /// This entry and LookupString4141 differ by one unit, 84 and 85: 40878 + 84 = 40962, + 85 =
    /// 41047.
    /// </summary>
    public static string LookupString4140() {
      return Cache[4140]??Decode(4140, 40878, 84);
    }
    public static string LookupString4141() {
      return Cache[4141]??Decode(4141, 40962, 85);
    }
    public static string LookupString4142() {
      return Cache[4142]??Decode(4142, 41047, 23);
    }
    public static string LookupString4143() {
      return Cache[4143]??Decode(4143, 41070, 23);
    }
    public static string LookupString4144() {
      return Cache[4144]??Decode(4144, 41093, 6);
    }
    public static string LookupString4145() {
      return Cache[4145]??Decode(4145, 41099, 24);
    }
    /// <summary>
    /// Here 41123 + 129 = 41252, and LookupString4147 adds 142 to reach 41394.
    /// </summary>
    public static string LookupString4146() {
      return Cache[4146]??Decode(4146, 41123, 129);
    }
    public static string LookupString4147() {
      return Cache[4147]??Decode(4147, 41252, 142);
    }
    public static string LookupString4148() {
      return Cache[4148]??Decode(4148, 41394, 12);
    }
    public static string LookupString4149() {
      return Cache[4149]??Decode(4149, 41406, 115);
    }
    public static string LookupString4150() {
      return Cache[4150]??Decode(4150, 41521, 117);
    }
    public static string LookupString4151() {
      return Cache[4151]??Decode(4151, 41638, 124);
    }
    public static string LookupString4152() {
      return Cache[4152]??Decode(4152, 41762, 21);
    }
    /// <summary>
    /// A 135-unit span from 41783 ends at 41918.
    /// </summary>
    public static string LookupString4153() {
      return Cache[4153]??Decode(4153, 41783, 135);
    }
    public static string LookupString4154() {
      return Cache[4154]??Decode(4154, 41918, 49);
    }
    public static string LookupString4155() {
      return Cache[4155]??Decode(4155, 41967, 115);
    }
    public static string LookupString4156() {
      return Cache[4156]??Decode(4156, 42082, 44);
    }
    public static string LookupString4157() {
      return Cache[4157]??Decode(4157, 42126, 68);
    }
    public static string LookupString4158() {
      return Cache[4158]??Decode(4158, 42194, 7);
    }
    public static string LookupString4159() {
      return Cache[4159]??Decode(4159, 42201, 114);
    }
    public static string LookupString4160() {
      return Cache[4160]??Decode(4160, 42315, 16);
    }
    /// <summary>
    /// This entry holds 150 units, so 42331 + 150 = 42481, the start of the 11-unit
    /// LookupString4162.
    /// </summary>
    public static string LookupString4161() {
      return Cache[4161]??Decode(4161, 42331, 150);
    }
    public static string LookupString4162() {
      return Cache[4162]??Decode(4162, 42481, 11);
    }
    public static string LookupString4163() {
      return Cache[4163]??Decode(4163, 42492, 145);
    }
    public static string LookupString4164() {
      return Cache[4164]??Decode(4164, 42637, 11);
    }
    public static string LookupString4165() {
      return Cache[4165]??Decode(4165, 42648, 108);
    }
    /// <summary>
    /// This 128-unit entry is followed by a 6-unit span at 42884 and a 118-unit span at 42890.
    /// </summary>
    public static string LookupString4166() {
      return Cache[4166]??Decode(4166, 42756, 128);
    }
    public static string LookupString4167() {
      return Cache[4167]??Decode(4167, 42884, 6);
    }
    public static string LookupString4168() {
      return Cache[4168]??Decode(4168, 42890, 118);
    }
    /// <summary>
    /// Five consecutive 128-unit spans start here, through LookupString4173. Their offsets are
    /// 43008, 43136, 43264, 43392 and 43520, and they end at 43648.
    /// </summary>
    public static string LookupString4169() {
      return Cache[4169]??Decode(4169, 43008, 128);
    }
    public static string LookupString4170() {
      return Cache[4170]??Decode(4170, 43136, 128);
    }
    public static string LookupString4171() {
      return Cache[4171]??Decode(4171, 43264, 128);
    }
    public static string LookupString4172() {
      return Cache[4172]??Decode(4172, 43392, 128);
    }
    public static string LookupString4173() {
      return Cache[4173]??Decode(4173, 43520, 128);
    }
    /// <summary>
    /// A 19-unit span picks up at 43648, right after the 128-unit run.
    /// </summary>
    public static string LookupString4174() {
      return Cache[4174]??Decode(4174, 43648, 19);
    }
    public static string LookupString4175() {
      return Cache[4175]??Decode(4175, 43667, 94);
    }
    public static string LookupString4176() {
      return Cache[4176]??Decode(4176, 43761, 150);
    }
    public static string LookupString4177() {
      return Cache[4177]??Decode(4177, 43911, 143);
    }
    public static string LookupString4178() {
      return Cache[4178]??Decode(4178, 44054, 95);
    }
    public static string LookupString4179() {
      return Cache[4179]??Decode(4179, 44149, 144);
    }
    /// <summary>
    /// Here 44293 + 101 = 44394 starts LookupString4181.
    /// </summary>
    public static string LookupString4180() {
      return Cache[4180]??Decode(4180, 44293, 101);
    }
    public static string LookupString4181() {
      return Cache[4181]??Decode(4181, 44394, 88);
    }
    public static string LookupString4182() {
      return Cache[4182]??Decode(4182, 44482, 141);
    }
    public static string LookupString4183() {
      return Cache[4183]??Decode(4183, 44623, 95);
    }
    public static string LookupString4184() {
      return Cache[4184]??Decode(4184, 44718, 143);
    }
    public static string LookupString4185() {
      return Cache[4185]??Decode(4185, 44861, 99);
    }
    public static string LookupString4186() {
      return Cache[4186]??Decode(4186, 44960, 145);
    }
    public static string LookupString4187() {
      return Cache[4187]??Decode(4187, 45105, 98);
    }
    public static string LookupString4188() {
      return Cache[4188]??Decode(4188, 45203, 143);
    }
    public static string LookupString4189() {
      return Cache[4189]??Decode(4189, 45346, 42);
    }
    public static string LookupString4190() {
      return Cache[4190]??Decode(4190, 45388, 75);
    }
    public static string LookupString4191() {
      return Cache[4191]??Decode(4191, 45463, 175);
    }
    public static string LookupString4192() {
      return Cache[4192]??Decode(4192, 45638, 5);
    }
    public static string LookupString4193() {
      return Cache[4193]??Decode(4193, 45643, 176);
    }
    public static string LookupString4194() {
      return Cache[4194]??Decode(4194, 45819, 92);
    }
    /// <summary>
    /// This span is 194 units: 45911 + 194 = 46105.
    /// </summary>
    public static string LookupString4195() {
      return Cache[4195]??Decode(4195, 45911, 194);
    }
    public static string LookupString4196() {
      return Cache[4196]??Decode(4196, 46105, 18);
    }
    public static string LookupString4197() {
      return Cache[4197]??Decode(4197, 46123, 185);
    }
    /// <summary>
    /// A 157-unit span from 46308 ends at 46465, the offset of the 42-unit LookupString4199.
    /// </summary>
    public static string LookupString4198() {
      return Cache[4198]??Decode(4198, 46308, 157);
    }
    public static string LookupString4199() {
      return Cache[4199]??Decode(4199, 46465, 42);
    }
    public static string LookupString4200() {
      return Cache[4200]??Decode(4200, 46507, 147);
    }
    public static string LookupString4201() {
      return Cache[4201]??Decode(4201, 46654, 145);
    }
    public static string LookupString4202() {
      return Cache[4202]??Decode(4202, 46799, 82);
    }
    public static string LookupString4203() {
      return Cache[4203]??Decode(4203, 46881, 17);
    }
    public static string LookupString4204() {
      return Cache[4204]??Decode(4204, 46898, 12);
    }
    public static string LookupString4205() {
      return Cache[4205]??Decode(4205, 46910, 42);
    }
    public static string LookupString4206() {
      return Cache[4206]??Decode(4206, 46952, 101);
    }
    public static string LookupString4207() {
      return Cache[4207]??Decode(4207, 47053, 86);
    }
    public static string LookupString4208() {
      return Cache[4208]??Decode(4208, 47139, 76);
    }
    /// <summary>
    /// This nine-unit entry at 47215 sits between spans of 76 and 134 units.
    /// </summary>
    public static string LookupString4209() {
      return Cache[4209]??Decode(4209, 47215, 9);
    }
    public static string LookupString4210() {
      return Cache[4210]??Decode(4210, 47224, 134);
    }
    public static string LookupString4211() {
      return Cache[4211]??Decode(4211, 47358, 140);
    }
    public static string LookupString4212() {
      return Cache[4212]??Decode(4212, 47498, 69);
    }
    public static string LookupString4213() {
      return Cache[4213]??Decode(4213, 47567, 69);
    }
    /// <summary>
    /// With 205 units, this span runs from 47636 to 47841.
    /// </summary>
    public static string LookupString4214() {
      return Cache[4214]??Decode(4214, 47636, 205);
    }
    public static string LookupString4215() {
      return Cache[4215]??Decode(4215, 47841, 13);
    }
    /// <summary>
    /// This 219-unit span, from 47854 to 48073, is the longest in this stretch. The 13-unit
    /// LookupString4217 starts where it ends.
    /// </summary>
    public static string LookupString4216() {
      return Cache[4216]??Decode(4216, 47854, 219);
    }
    public static string LookupString4217() {
      return Cache[4217]??Decode(4217, 48073, 13);
    }
    public static string LookupString4218() {
      return Cache[4218]??Decode(4218, 48086, 139);
    }
    public static string LookupString4219() {
      return Cache[4219]??Decode(4219, 48225, 143);
    }
    public static string LookupString4220() {
      return Cache[4220]??Decode(4220, 48368, 17);
    }
    public static string LookupString4221() {
      return Cache[4221]??Decode(4221, 48385, 100);
    }
    public static string LookupString4222() {
      return Cache[4222]??Decode(4222, 48485, 9);
    }
    public static string LookupString4223() {
      return Cache[4223]??Decode(4223, 48494, 74);
    }
    /// <summary>
    /// Here 48568 + 140 = 48708, the start of the 13-unit LookupString4225.
    /// </summary>
    public static string LookupString4224() {
      return Cache[4224]??Decode(4224, 48568, 140);
    }
    public static string LookupString4225() {
      return Cache[4225]??Decode(4225, 48708, 13);
    }
    public static string LookupString4226() {
      return Cache[4226]??Decode(4226, 48721, 133);
    }
    public static string LookupString4227() {
      return Cache[4227]??Decode(4227, 48854, 144);
    }
    public static string LookupString4228() {
      return Cache[4228]??Decode(4228, 48998, 16);
    }
    public static string LookupString4229() {
      return Cache[4229]??Decode(4229, 49014, 145);
    }
    /// <summary>
    /// This is a 12-unit span at 49159, between spans of 145 and 131 units.
    /// </summary>
    public static string LookupString4230() {
      return Cache[4230]??Decode(4230, 49159, 12);
    }
    public static string LookupString4231() {
      return Cache[4231]??Decode(4231, 49171, 131);
    }
    public static string LookupString4232() {
      return Cache[4232]??Decode(4232, 49302, 13);
    }
    public static string LookupString4233() {
      return Cache[4233]??Decode(4233, 49315, 139);
    }
    /// <summary>
    /// This is the last accessor in the set, and its span 49454 + 25 = 49479 is the highest end
    /// offset reached here. A call requires Cache to accept index 4234.
    /// </summary>
    public static string LookupString4234() {
      // As with every accessor above, Decode runs only when Cache[4234] is null. Otherwise the
      // cached string comes back unchanged.
      return Cache[4234]??Decode(4234, 49454, 25);
    }
  }
}
