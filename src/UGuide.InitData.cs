/*
 * Creates a sequence of scenes selected by two values read from Cf: GUIDE_STEP picks a block and
 * GUIDE_STEP_IDX picks a run inside that block. InitData first places mCont on every call, setting
 * panel depth to 10, a sorting order of 0 or 17 and a local z of -1700 or -800, then logs the step
 * value. It then walks one else-if chain on the step and a nested chain on the index. The matching
 * run fetches GuideSayData records by fixed numeric id through Lang.inst().GetGuideSayData and
 * passes each record's nine fields to CreateScene, one call per id, in ascending id order. A pair
 * of values that matches no run still gets the placement and the log, and then creates nothing.
 */
using UnityEngine;

namespace com.rg.RgOne {
    public partial class UGuide : RgContainer{
        /// <summary>
        /// Takes no arguments and returns nothing; every decision comes from Cf.GUIDE_STEP and
        /// Cf.GUIDE_STEP_IDX as they stand at call time, so both must already hold the wanted
        /// position before this runs. The work has two phases. Placement of mCont runs for every
        /// step value. Scene creation runs only when the pair of values matches one of the runs
        /// below. Calling it twice with the same pair repeats every lookup and every CreateScene
        /// call, because nothing here records that the scenes were already built.
        /// </summary>
        private void InitData() {
            // SetPanel is called with false here and again in both sorting-order branches below,
            // and the field is set on each call's result without keeping it. Depth is 10 with no
            // condition, so a change to this value applies to every step and index the method
            // handles.
            mCont.SetPanel(false).depth = 10;
            // Only Step_nine_one selects the deeper z. Worked example: with Cf.GUIDE_STEP equal to
            // Step_nine_one, localPosition becomes (0, 0, -1700); with Step_one, Step_nine or any
            // other value it becomes (0, 0, -800). The x and y components are zero in both
            // branches, so the two cases differ only in z.
            if (Cf.GUIDE_STEP == Cf.GuideStep.Step_nine_one) {
                // Step_nine_one has no block in the scene chain that follows, so for that step the
                // method sets this position, depth 10 and sorting order 17, logs, and returns
                // without creating any scene.
                mCont.tf.localPosition = new Vector3(0, 0, -1700);
            } else {
                // Default z for every step other than Step_nine_one. A whole new Vector3 is
                // assigned, so any x or y value held in mCont.tf.localPosition before this call is
                // replaced by zero as well.
                mCont.tf.localPosition = new Vector3(0, 0, -800);
            }
            // Sorting order is chosen on a different member than position: Step_one alone gets 0
            // and every other value, Step_nine_one included, gets 17. Worked example: Step_one
            // gives z -800 with order 0, Step_nine_one gives z -1700 with order 17, Step_two gives
            // z -800 with order 17.
            if (Cf.GUIDE_STEP == Cf.GuideStep.Step_one) {
                // Reached only for Step_one. Like the depth assignment above, it goes through a
                // fresh SetPanel(false) call instead of a stored result.
                mCont.SetPanel(false).sortingOrder = 0;
            } else {
                // Every step except Step_one lands here, including step values for which no scene
                // is created further down.
                mCont.SetPanel(false).sortingOrder = 17;
            }
            // Runs on every call, after placement and before any scene lookup, so the message
            // appears even when no block matches or a later lookup throws. Only the step value is
            // appended to the text; the index is not, so two calls with the same step and
            // different indexes log identical lines.
            UtilG.Log("InitData==================Cf.GUIDE_STEP===================>>>>>"+Cf.GUIDE_STEP);
            // From here an else-if chain on Cf.GUIDE_STEP runs at most one block: the first
            // condition that holds wins and the rest are not tested. Inside each block a second
            // chain on Cf.GUIDE_STEP_IDX runs at most one run of lookups. The GuideSayData ids
            // requested rise strictly from the top of the method to the bottom, so no id is
            // requested twice in it, and none of them is a multiple of ten.
            if (Cf.GUIDE_STEP == Cf.GuideStep.Step_one) {
                // Step_one with index 1 is one of the longest runs: thirteen scenes, ids 101
                // through 109 and then 111 through 114. Index 2 and index 3 create one scene each.
                // Any other index for Step_one, such as 0 or 4, passes all three tests and creates
                // nothing, though sorting order 0 has already been set above.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    // Every lookup in the method has the same two-statement shape: fetch a
                    // GuideSayData by id, then pass its fields to CreateScene in the fixed order
                    // leftId, rightId, sayStr, soundName, whoSay, leftFaceId, rightFaceId,
                    // isLeftTween, isRightTween. Lang.inst() is called again for each id instead
                    // of being held in a local, so each record comes from its own call.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(101);
                    // The only place in the method that keeps the Scene returned by CreateScene.
                    // Every other call discards its return value, so a per-scene setting beyond
                    // the nine arguments can only be made here, on this first scene.
                    Scene m101 = CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // isTweenSayBg is set on this one scene and on no other scene in the method.
                    // It is assigned after CreateScene has returned, so it is not yet set while
                    // CreateScene runs; anything that reads the flag sees it only after this
                    // statement.
                    m101.isTweenSayBg = true;
                    // gsd is reused for each id instead of a new local being declared, so from
                    // here on it no longer refers to record 101; m101 still refers to the scene
                    // built from that record.
                    gsd = Lang.inst().GetGuideSayData(102);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // The run continues one id at a time in ascending order. CreateScene calls
                    // happen in exactly the written order, so inserting, removing or swapping a
                    // pair of statements changes the order in which scenes are created.
                    gsd = Lang.inst().GetGuideSayData(103);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(104);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(105);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(106);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(107);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(108);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(109);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // The run jumps from 109 to 111; id 110 is not requested here. Within every
                    // run of this method, each id ending in 9 that is not the last in its run is
                    // followed by one ending in 1.
                    gsd = Lang.inst().GetGuideSayData(111);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(112);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(113);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(114);
                    // Thirteenth and last scene for Step_one index 1. If a lookup or CreateScene
                    // throws anywhere in this run, the method ends at that point and the calls
                    // already made earlier in the run are not undone here.
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }else if (Cf.GUIDE_STEP_IDX == 2) {
                    // Index 2 of Step_one creates one scene from id 115. Its Scene is not kept and
                    // isTweenSayBg is not set, unlike the first scene of index 1.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(115);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }else if (Cf.GUIDE_STEP_IDX == 3) {
                    // Index 3 of Step_one creates one scene from id 116. This is the last index
                    // tested for Step_one; any larger index, or 0 or below, matches no test and
                    // Step_one then creates no scene.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(116);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_one_one) {
                // Step_one_one tests indexes 1, 2 and 4. Index 3 has no test: worked example,
                // GUIDE_STEP_IDX 3 goes through placement and log, fails all three comparisons and
                // returns with no scene. Counts: index 1 makes 1 scene, index 2 makes 2, index 4
                // makes 4.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    // Index 1 of Step_one_one takes id 117, the id just after Step_one's last,
                    // 116.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(117);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }else if (Cf.GUIDE_STEP_IDX == 2) {
                    // Index 2 builds two scenes, ids 118 then 119, one CreateScene call each, in
                    // that order.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(118);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(119);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }else if (Cf.GUIDE_STEP_IDX == 4) {
                    // Index 4 builds four scenes, ids 121 through 124. Id 120 is not requested,
                    // and no id from 125 to 130 is requested either before the next block starts
                    // at 131.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(121);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(122);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(123);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(124);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_one_two) {
                // Step_one_two tests index 1, whose branch holds no statements, and index 4. An
                // index of 1 therefore behaves exactly like an index with no test at all:
                // placement and log only. Indexes 2 and 3 have no test and also create nothing.
                if (Cf.GUIDE_STEP_IDX == 1) {
                   
                } else if (Cf.GUIDE_STEP_IDX == 4) {
                    // Index 4 of Step_one_two builds eight scenes, ids 131 through 138, in
                    // ascending order.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(131);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(132);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(133);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(134);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(135);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(136);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(137);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(138);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_two) {
                // Step_two acts only on index 1, creating one scene from id 141; every other index
                // for Step_two creates none. Ids 139 and 140 lie between this and the previous run
                // and are not requested.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    // Single lookup and single CreateScene call; the returned Scene is discarded
                    // like all others except m101.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(141);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_four_one) {
                // Step_four_one tests indexes 1, 2, 5, 6, 7 and 8. The branch for index 1 is empty
                // and indexes 3 and 4 have no test, so all three create nothing. Worked counts:
                // index 2 makes 2 scenes, 5 makes 2, 6 makes 1, 7 makes 1 and 8 makes 2, eight
                // scenes in total across the block's indexes.
                if (Cf.GUIDE_STEP_IDX == 1) {
                } else if (Cf.GUIDE_STEP_IDX == 2) {
                    // Index 2 builds ids 151 and 152, in that order.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(151);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(152);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if (Cf.GUIDE_STEP_IDX == 5) {
                    // Index 5 builds ids 153 and 154. The index jumps from 2 to 5 while the ids
                    // continue without a gap.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(153);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(154);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if (Cf.GUIDE_STEP_IDX == 6) {
                    // Index 6 creates a single scene from id 155.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(155);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if (Cf.GUIDE_STEP_IDX == 7) {
                    // Index 7 creates a single scene from id 156.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(156);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if (Cf.GUIDE_STEP_IDX == 8) {
                    // Index 8 requests 158 and 159; id 157 is requested nowhere in the method, so
                    // the ids here do not continue directly from index 7's 156.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(158);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(159);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_three) {
                // Step_three acts only on index 4, building two scenes from ids 161 and 162.
                // Indexes 1 through 3 and any index above 4 create nothing for this step.
                if (Cf.GUIDE_STEP_IDX == 4) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(161);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(162);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_four) {
                // Step_four with index 1 builds three scenes, ids 171, 172 and 173. Blocks in this
                // chain are not placed in the order their member names suggest, with Step_four
                // after Step_four_one and Step_three, so a block is found by searching for its
                // member rather than by its position.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(171);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(172);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(173);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_five_one) {
                // Step_five_one acts on index 1, two scenes from ids 181 and 182, and on index 6,
                // six scenes from ids 183 through 188. Indexes 2 to 5 have no test and create
                // nothing, and the ids for index 6 continue straight on from index 1's last.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(181);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(182);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if (Cf.GUIDE_STEP_IDX == 6) {
                    // Six scenes for index 6 in ascending id order, 183 to 188, each from its own
                    // lookup.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(183);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(184);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(185);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(186);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(187);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(188);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_six_one) {
                // Step_six_one acts only on index 4, with one scene from id 191. Indexes 1 to 3
                // and 5 upward create nothing for this step.
                if (Cf.GUIDE_STEP_IDX == 4) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(191);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_five) {
                // Step_five has a single test, for index 5, and that branch is empty, so every
                // index of Step_five ends with placement and log and no scene. Because the block
                // still matched the step, no later block in the chain is examined.
                if (Cf.GUIDE_STEP_IDX == 5) {
                    
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_nine) {
                // Step_nine acts on indexes 4, 5 and 6. Step_nine_one, which received z -1700
                // above, is a different member; it is handled by neither this block nor any other
                // in the chain.
                if (Cf.GUIDE_STEP_IDX == 4) {
                    // Index 4 of Step_nine creates one scene from id 201.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(201);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if (Cf.GUIDE_STEP_IDX == 5) {
                    // Index 5 creates one scene from id 202.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(202);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if (Cf.GUIDE_STEP_IDX == 6) {
                    // Index 6 builds five scenes, ids 203 through 207. Indexes 1 to 3 and 7 upward
                    // have no test in this block.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(203);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(204);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(205);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(206);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(207);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_six) {
                // Step_six: index 1 builds ids 211 and 212, index 2 builds id 213, and every other
                // index builds nothing.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(211);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(212);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if (Cf.GUIDE_STEP_IDX == 2) {
                    // Single scene for index 2, id 213, immediately after index 1's 212.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(213);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_eleven) {
                // Step_eleven tests indexes 1 through 7 and 9, but only 5 and 9 contain calls.
                // Indexes 1, 2, 3, 4, 6 and 7 have empty branches and index 8 has no test, so all
                // seven of those values create no scene. Worked example: index 5 yields one scene,
                // id 221; index 9 yields eight, ids 222 through 229.
                if(Cf.GUIDE_STEP_IDX == 1) {

                } else if(Cf.GUIDE_STEP_IDX == 2) {

                } else if(Cf.GUIDE_STEP_IDX == 3) {

                } else if(Cf.GUIDE_STEP_IDX == 4) {
                    
                } else if(Cf.GUIDE_STEP_IDX == 5) {
                    // The only scene for index 5, id 221.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(221);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }else if(Cf.GUIDE_STEP_IDX == 6) {

                } else if(Cf.GUIDE_STEP_IDX == 7) {

                } else if(Cf.GUIDE_STEP_IDX == 9) {
                    // Eight scenes for index 9, ids 222 to 229 in order. The next block's ids
                    // start at 231, so 230 is not requested.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(222);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(223);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(224);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(225);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(226);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(227);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(228);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(229);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_seven) {
                // Step_seven: index 1 creates the scene for id 231 and index 2 those for 232 and
                // 233; other indexes create none.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(231);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }else if(Cf.GUIDE_STEP_IDX == 2) {
                    // Two scenes for index 2, 232 then 233.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(232);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(233);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_ten) {
                // Step_ten: index 1 creates one scene, id 241, and index 2 creates three, ids 242,
                // 243 and 244. Ids 234 to 240 are not requested.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(241);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }else if(Cf.GUIDE_STEP_IDX == 2) {
                    // Three consecutive ids for index 2, in ascending order.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(242);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(243);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(244);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_twelve_one) {
                // Step_twelve_one tests indexes 2, 3, 5, 6, 7 and 11, and the branch for index 3
                // is empty. Counts: index 2 makes 2 scenes, 5 makes 1, 6 makes 6, 7 makes 5 and 11
                // makes 1. Indexes 1, 4, 8, 9 and 10 have no test and create nothing.
                if(Cf.GUIDE_STEP_IDX == 2) {
                    // Index 2 builds ids 251 and 252.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(251);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(252);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 3) {

                } else if(Cf.GUIDE_STEP_IDX == 5) {
                    // Index 5 creates one scene from id 253.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(253);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 6) {
                    // Index 6 builds six scenes, ids 254 through 259, continuing from index 5's
                    // 253 without a gap.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(254);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(255);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(256);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(257);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(258);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(259);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }else if(Cf.GUIDE_STEP_IDX == 7) {
                    // Index 7 builds five scenes, ids 261 through 265; id 260 is skipped between
                    // the index 6 and index 7 runs.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(261);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(262);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(263);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(264);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(265);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }else if(Cf.GUIDE_STEP_IDX == 11) {
                    // Index 11 is the highest index tested anywhere in the method; it creates one
                    // scene from id 266.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(266);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_sixteen) {
                // Step_sixteen acts only on index 1, with one scene from id 271. Ids 267 to 270
                // are not requested.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(271);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_eight) {
                // Step_eight acts only on index 1, with one scene from id 281.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(281);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_eight_one) {
                // Step_eight_one: index 1 builds ids 291 and 292, index 2 builds seven scenes from
                // 293 through 299, and other indexes build nothing.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(291);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(292);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 2) {
                    // Seven consecutive ids, 293 to 299, the last of which ends this block's
                    // range.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(293);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(294);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(295);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(296);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(297);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(298);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(299);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_eight_two) {
                // Step_eight_two acts only on index 1, with a single scene from id 305. Ids 300
                // through 304 are not requested anywhere in the method, so this run does not
                // follow directly from 299.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(305);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen) {
                // Step_seventeen: index 1 builds four scenes, 311 to 314; indexes 2, 3 and 5 build
                // one each, 315, 316 and 317. Index 4 has no test and builds nothing, even though
                // the ids run on from 316 to 317 across it.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(311);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(312);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(313);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(314);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 2) {
                    // Index 2 creates one scene from id 315.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(315);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }else if(Cf.GUIDE_STEP_IDX == 3) {
                    // Index 3 creates one scene from id 316.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(316);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 5) {
                    // Index 5 creates one scene from id 317.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(317);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_eighteen) {
                // Step_eighteen has an empty branch for index 1 and a full one for index 3; index
                // 2 has no test. Only index 3 creates scenes, eight of them.
                if(Cf.GUIDE_STEP_IDX == 1) {
                } else if(Cf.GUIDE_STEP_IDX == 3) {
                    // Ids 321 through 328 for index 3, in order.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(321);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(322);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(323);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(324);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(325);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(326);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(327);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(328);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen_one) {
                // Step_seventeen_one begins its tests at index 2; index 1 has no test and creates
                // nothing. Index 2 builds ten scenes, 331 to 339 and then 341. Indexes 3, 4 and 5
                // build one each, 342, 343 and 344, and index 6 builds two, 345 and 346.
                if(Cf.GUIDE_STEP_IDX == 2) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(331);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(332);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(333);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(334);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(335);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(336);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(337);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(338);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(339);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // Tenth and last scene of index 2, id 341; 340 is not requested.
                    gsd = Lang.inst().GetGuideSayData(341);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }else if(Cf.GUIDE_STEP_IDX == 3) {
                    // Index 3 creates one scene from id 342.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(342);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 4) {
                    // Index 4 creates one scene from id 343.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(343);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 5) {
                    // Index 5 creates one scene from id 344.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(344);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 6) {
                    // Index 6 builds two scenes, ids 345 and 346.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(345);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(346);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen_two) {
                // Step_seventeen_two: index 2 gives id 351, index 3 gives 352, index 4 gives 353
                // and 354. Index 1 has no test and gives nothing.
                if(Cf.GUIDE_STEP_IDX == 2) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(351);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 3) {
                    // Index 3 creates one scene from id 352.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(352);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 4) {
                    // Index 4 builds two scenes, 353 then 354.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(353);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(354);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen_three) {
                // Step_seventeen_three tests every index from 1 to 6. Worked counts: 2, 3, 2, 1, 1
                // and 1 scenes respectively, ten in all, using ids 361 through 369 and then 371.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(361);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(362);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 2) {
                    // Index 2 builds three scenes, ids 363, 364 and 365.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(363);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(364);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(365);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 3) {
                    // Index 3 builds two scenes, ids 366 and 367.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(366);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(367);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 4) {
                    // Index 4 creates one scene from id 368.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(368);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 5) {
                    // Index 5 creates one scene from id 369.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(369);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 6) {
                    // Index 6 uses id 371; 370 is not requested.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(371);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_nineteen) {
                // Step_nineteen acts on indexes 2 and 3. Index 2 makes three scenes, 381, 382 and
                // 383; index 3 makes seven, 384 to 389 and then 391. Index 1 has no test and makes
                // none.
                if(Cf.GUIDE_STEP_IDX == 2) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(381);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(382);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(383);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }else if(Cf.GUIDE_STEP_IDX == 3) {
                    // Index 3 continues from index 2's last id, 383, starting at 384.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(384);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(385);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(386);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(387);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(388);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(389);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // Id 391 follows 389; 390 is not requested.
                    gsd = Lang.inst().GetGuideSayData(391);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty) {
                // Step_twenty acts on indexes 1, 4 and 5. Index 1 makes seven scenes, 401 to 407;
                // index 4 makes twelve, 408, 409, 411 to 419 and 421; index 5 makes one, 422.
                // Indexes 2 and 3 have no test and make none.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(401);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(402);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(403);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(404);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(405);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(406);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(407);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                } else if(Cf.GUIDE_STEP_IDX == 4) {
                    // Index 4 starts at 408, directly after index 1's last id 407, then skips 410
                    // and 420 on its way to 421.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(408);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(409);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // After 409 the run resumes at 411.
                    gsd = Lang.inst().GetGuideSayData(411);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(412);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(413);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(414);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(415);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(416);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(417);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(418);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(419);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // Twelfth and last scene of index 4, id 421, reached after skipping 420.
                    gsd = Lang.inst().GetGuideSayData(421);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }else if(Cf.GUIDE_STEP_IDX == 5) {
                    // Index 5 creates a single scene, id 422, the id right after index 4's last.
                    GuideSayData gsd = Lang.inst().GetGuideSayData(422);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_thirteen) {
                // Step_thirteen acts only on index 1, creating one scene from id 431. From this
                // block to the end of the method every block tests index 1 alone, so any other
                // index for these steps creates no scene.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(431);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_four) {
                // Step_twenty_four, index 1 only: five scenes, ids 441 through 445.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(441);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(442);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(443);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(444);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(445);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_four_one) {
                // Step_twenty_four_one, index 1 only: eight scenes, ids 451 through 458.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(451);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(452);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(453);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(454);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(455);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(456);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(457);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(458);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_five) {
                // Step_twenty_five, index 1 only: seven scenes, ids 461 through 467.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(461);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(462);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(463);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(464);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(465);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(466);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(467);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_six) {
                // Step_twenty_six, index 1 only: seven scenes, ids 471 through 477.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(471);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(472);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(473);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(474);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(475);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(476);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(477);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_seven) {
                // Step_twenty_seven, index 1 only: ten scenes, ids 481 to 489 and then 491.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(481);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(482);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(483);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(484);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(485);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(486);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(487);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(488);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(489);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // 491 follows 489; 490 is skipped.
                    gsd = Lang.inst().GetGuideSayData(491);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_eight) {
                // Step_twenty_eight, index 1 only: four scenes, ids 501 through 504.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(501);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(502);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(503);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(504);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_eight_one) {
                // Step_twenty_eight_one, index 1 only: eight scenes, ids 511 through 518.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(511);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(512);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(513);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(514);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(515);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(516);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(517);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(518);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_nine) {
                // Step_twenty_nine, index 1 only: five scenes, ids 521 through 525.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(521);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(522);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(523);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(524);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(525);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty) {
                // Step_thirty, index 1 only: twelve scenes, ids 531 to 539 and then 541 to 543.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(531);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(532);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(533);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(534);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(535);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(536);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(537);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(538);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(539);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // First id after the skipped 540; three more scenes follow, ending at 543.
                    gsd = Lang.inst().GetGuideSayData(541);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(542);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(543);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_one) {
                // Step_thirty_one, index 1 only: fourteen scenes, ids 551 to 559 and then 561 to
                // 565. Step_thirty_three and Step_forty_four_one also make fourteen; only
                // Step_thirty_nine, with sixteen, makes more in one run.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(551);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(552);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(553);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(554);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(555);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(556);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(557);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(558);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(559);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // 561 follows 559; 560 is skipped.
                    gsd = Lang.inst().GetGuideSayData(561);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(562);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(563);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(564);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(565);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_two) {
                // Step_thirty_two, index 1 only: eight scenes, ids 571 through 578.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(571);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(572);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(573);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(574);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(575);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(576);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(577);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(578);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_two_one) {
                // Step_thirty_two_one, index 1 only: six scenes, ids 581 through 586.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(581);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(582);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(583);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(584);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(585);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(586);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_three) {
                // Step_thirty_three, index 1 only: fourteen scenes, ids 591 to 599 and then 601 to
                // 605.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(591);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(592);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(593);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(594);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(595);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(596);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(597);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(598);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(599);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // Resumes at 601 after 599; 600 is not requested.
                    gsd = Lang.inst().GetGuideSayData(601);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(602);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(603);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(604);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(605);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_four) {
                // Step_thirty_four, index 1 only: nine scenes, ids 611 through 619.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(611);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(612);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(613);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(614);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(615);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(616);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(617);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(618);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(619);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_five) {
                // Step_thirty_five, index 1 only: eleven scenes, ids 621 to 629 and then 631 and
                // 632.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(621);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(622);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(623);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(624);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(625);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(626);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(627);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(628);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(629);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // 631 follows 629; 630 is skipped.
                    gsd = Lang.inst().GetGuideSayData(631);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(632);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_six) {
                // Step_thirty_six, index 1 only: three scenes, ids 641, 642 and 643.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(641);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(642);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(643);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_six_one) {
                // Step_thirty_six_one, index 1 only: four scenes, ids 651 through 654.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(651);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(652);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(653);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(654);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_seven) {
                // Step_thirty_seven, index 1 only: seven scenes, ids 661 through 667.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(661);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(662);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(663);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(664);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(665);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(666);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(667);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            }else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_eight) {
                // Step_thirty_eight, index 1 only: eight scenes, ids 671 through 678.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(671);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(672);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(673);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(674);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(675);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(676);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(677);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(678);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_nine) {
                // Step_thirty_nine builds the longest run in the method: sixteen scenes, ids 681
                // to 689 and then 691 to 697. One call of InitData for this step therefore makes
                // sixteen lookups and sixteen CreateScene calls.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(681);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(682);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(683);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(684);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(685);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(686);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(687);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(688);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(689);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // Continues at 691 after 689; 690 is not requested.
                    gsd = Lang.inst().GetGuideSayData(691);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(692);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(693);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(694);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(695);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(696);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(697);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty) {
                // Step_forty, index 1 only: five scenes, ids 701 through 705.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(701);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(702);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(703);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(704);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(705);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            }else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_one_one) {
                // Step_forty_one_one is tested before Step_forty_one. Index 1 only: nine scenes,
                // ids 711 through 719.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(711);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(712);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(713);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(714);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(715);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(716);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(717);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(718);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(719);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_one) {
                // Step_forty_one, index 1 only: eight scenes, ids 721 through 728.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(721);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(722);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(723);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(724);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(725);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(726);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(727);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(728);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_two) {
                // Step_forty_two, index 1 only: ten scenes, ids 731 to 739 and then 741.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(731);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(732);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(733);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(734);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(735);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(736);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(737);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(738);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(739);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // 741 follows 739; 740 is skipped.
                    gsd = Lang.inst().GetGuideSayData(741);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_three) {
                // Step_forty_three, index 1 only: ten scenes, ids 751 to 759 and then 761.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(751);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(752);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(753);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(754);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(755);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(756);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(757);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(758);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(759);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // 761 follows 759; 760 is skipped.
                    gsd = Lang.inst().GetGuideSayData(761);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_four) {
                // Step_forty_four, index 1 only: nine scenes, ids 771 through 779.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(771);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(772);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(773);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(774);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(775);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(776);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(777);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(778);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(779);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_four_one) {
                // Step_forty_four_one, index 1 only: fourteen scenes, ids 791 to 799 and then 801
                // to 805. Ids 780 to 790 lie between this run and the previous one and are not
                // requested.
                if(Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(791);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(792);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(793);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(794);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(795);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(796);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(797);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(798);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(799);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // Resumes at 801 after 799; 800 is skipped.
                    gsd = Lang.inst().GetGuideSayData(801);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(802);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(803);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(804);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(805);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            }else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_five) {
                // Step_forty_five, index 1 only: five scenes, ids 811 through 815.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(811);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(812);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(813);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(814);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(815);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            }else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_six) {
                // Step_forty_six, index 1 only: seven scenes, ids 821 through 827.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(821);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(822);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(823);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(824);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(825);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(826);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(827);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            }else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_seven) {
                // Step_forty_seven, index 1 only: nine scenes, ids 831 through 839.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(831);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(832);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(833);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(834);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(835);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(836);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(837);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(838);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(839);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            }else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_eight) {
                // Step_forty_eight, index 1 only: seven scenes, ids 851 through 857; ids 840 to
                // 850 are not requested.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(851);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(852);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(853);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(854);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(855);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(856);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(857);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            }else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_eight_one) {
                // Step_forty_eight_one, index 1 only: ten scenes, ids 861 to 869 and then 871.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(861);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(862);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(863);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(864);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(865);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(866);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(867);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(868);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(869);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // 871 follows 869; 870 is skipped.
                    gsd = Lang.inst().GetGuideSayData(871);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_nine) {
                // Step_forty_nine, index 1 only: thirteen scenes, ids 881 to 889 and then 891 to
                // 894.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(881);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(882);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(883);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(884);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(885);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(886);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(887);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(888);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(889);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    // Resumes at 891 after 889; 890 is not requested.
                    gsd = Lang.inst().GetGuideSayData(891);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(892);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(893);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(894);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                }
            } else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_fifty) {
                // Step_fifty is the last block tested, and index 1 builds seven scenes from ids
                // 901 through 907, the highest ids requested here. A step value matched by neither
                // this block nor any earlier one leaves the chain with no scene created, so scenes
                // for a new step value appear only once a block for it is added to this chain.
                if (Cf.GUIDE_STEP_IDX == 1) {
                    GuideSayData gsd = Lang.inst().GetGuideSayData(901);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(902);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(903);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(904);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(905);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(906);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    gsd = Lang.inst().GetGuideSayData(907);
                    CreateScene(gsd.leftId, gsd.rightId, gsd.sayStr, gsd.soundName, gsd.whoSay, gsd.leftFaceId, gsd.rightFaceId, gsd.isLeftTween, gsd.isRightTween);
                    
                }
            }
           
        }
    }
}
