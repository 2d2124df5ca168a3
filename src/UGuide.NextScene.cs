/*
 * Advances the tutorial by one action per NextScene call, as a state machine over the static pair
 * Cf.GUIDE_STEP and Cf.GUIDE_STEP_IDX, which both this method and other code write. With no queued
 * scene, a chain of step and sub-step checks picks at most one branch. Many branches leave IDX
 * alone, so progress between calls often depends on outside code. Branches act through shared
 * singletons: UI.instance.uMain for windows, EHomeScene.instance for houses, World.instance for
 * fights and GuideManager for forced guides. Finished steps are reported with RgNetwork.SendHttp
 * on mRt and then dropped with Cf.RemoveGuideInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
namespace com.rg.RgOne
{
	/// <summary>
	/// Tutorial driver. Scripted scenes queued in sceneList are played one per NextScene call, and
	/// played scenes are kept in sceneFinList. When no scenes are queued, the pair Cf.GUIDE_STEP
	/// and Cf.GUIDE_STEP_IDX selects a single action. Several branches pass this object itself to
	/// GuideManager.DoCompulsionGuide as the guide target.
	/// </summary>
	public partial class UGuide : RgContainer
	{
		/// <summary>
		/// Runs one tutorial action per call. If sceneList is empty, it runs the branch for the
		/// current step and sub-step. A pair with no matching branch does nothing and leaves the
		/// state as it is. Otherwise it plays exactly one queued scene.
		/// </summary>
		public void NextScene()
		{
			// The three log lines run on every call, before the queue is checked. They record the
			// queue length, the step both by name and as its integer from UtilG.Int, and the
			// sub-step, exactly as they stood when the branch was chosen.
			UtilG.Log("sceneList.Count=========================================="+this.sceneList.Count);
			UtilG.Log("Cf.GUIDE_STEP==========================================="+Cf.GUIDE_STEP+"----------------"+UtilG.Int(Cf.GUIDE_STEP));
			UtilG.Log("Cf.GUIDE_STEP_IDX==========================================="+Cf.GUIDE_STEP_IDX);
			// Most finished steps follow the same order. First the step is reported to the server
			// with "&a=" plus its integer value, so a step whose integer is N is sent as "&a=N".
			// Then its info is removed with Cf.RemoveGuideInfo. Finally GUIDE_STEP and
			// GUIDE_STEP_IDX are set to the next step. Some steps only report and leave the state
			// for other code to change.
			if (this.sceneList.Count == 0)
			{
				// Step_one traced from sub-step 1: the first call sets IDX to 2 and starts the
				// Mined house click, and calls at 2 repeat the home scene guide. After other code
				// sets 3, the next call reports Step_one and leaves the state at Step_one_one,
				// sub-step 1.
				if (Cf.GUIDE_STEP == Cf.GuideStep.Step_one)
				{
					if (Cf.GUIDE_STEP_IDX == 1)
					{
						// IDX is moved to 2 before the house click starts. A call that arrives
						// while the click is still running takes the IDX 2 branch and does not
						// click again.
						Cf.GUIDE_STEP_IDX = 2;
						// ShelterGuide runs just before every house click in this method except
						// the second Strength click at Step_six sub-step 2.
						GuideManager.ShelterGuide();
						// The callback runs after the click on the Mined house. It gives every
						// house the same fixed rotation.
						EHomeScene.instance.ClickGuideHouse(Cf.BuildEnum.Mined, true, false, delegate
						{
							// mBuildDic is read when the callback runs, not when the click starts.
							// The houses rotated are therefore the ones in the dictionary at that
							// later moment.
							foreach (KeyValuePair<Cf.BuildEnum, EHomeAIHouse> keyValuePair in EHomeScene.instance.mBuildDic)
							{
								// Houses whose entry, model or container transform is missing are
								// skipped, so a map with houses not yet built or loaded does not
								// throw here.
								if (keyValuePair.Value != null && keyValuePair.Value.mModelTf != null && keyValuePair.Value.cont.tf != null)
								{
									// The Euler angles are 41.2 degrees around x, 66.8 degrees
									// around y and no roll, applied identically to every house.
									keyValuePair.Value.cont.SetRot(Quaternion.Euler(new Vector3(41.2f, 66.8f, 0f)), true);
								}
							}
						});
					}
					else
					{
						// Here the forced guide targets the home scene itself. Elsewhere in this
						// method the target is a UI panel or this UGuide object, and the second
						// argument is always UI.instance.uMain.
						if (Cf.GUIDE_STEP_IDX == 2)
						{
							// IDX is not changed here. Every call at sub-step 2 re-runs this
							// forced guide until other code moves IDX to 3.
							GuideManager.DoCompulsionGuide(EHomeScene.instance, UI.instance.uMain);
						}
						else
						{
							// A Step_one sub-step other than 1, 2 or 3 fails all three checks. The
							// call then reaches the return with nothing done and the state
							// unchanged.
							if (Cf.GUIDE_STEP_IDX == 3)
							{
								// Step_one is complete. The report is sent and its info removed
								// before GUIDE_STEP is replaced with Step_one_one.
								RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_one), 0);
								// The result of SendHttp is not read. In every report of this
								// method, RemoveGuideInfo runs in the same call right after it,
								// with the same step.
								Cf.RemoveGuideInfo(Cf.GuideStep.Step_one);
								Cf.GUIDE_STEP = Cf.GuideStep.Step_one_one;
								// The next step starts at sub-step 1. UpdateGuide runs after both
								// values are set, so the main UI reads the new step.
								Cf.GUIDE_STEP_IDX = 1;
								UI.instance.uMain.UpdateGuide();
							}
						}
					}
				}
				else
				{
					// Step_one_one traced from 1: the first call sets 2 and clicks the Summon
					// house, the next call at 2 sets 3 and refreshes the initial view, and 4 only
					// becomes 5. No branch reports Step_one_one or sets GUIDE_STEP to
					// Step_one_two, so leaving this step is left to other code.
					if (Cf.GUIDE_STEP == Cf.GuideStep.Step_one_one)
					{
						if (Cf.GUIDE_STEP_IDX == 1)
						{
							// As in Step_one, IDX is advanced before the Summon house click, so a
							// repeated call does not click twice.
							Cf.GUIDE_STEP_IDX = 2;
							GuideManager.ShelterGuide();
							EHomeScene.instance.ClickGuideHouse(Cf.BuildEnum.Summon, true, false, null);
						}
						else
						{
							if (Cf.GUIDE_STEP_IDX == 2)
							{
								// IDX becomes 3 before the initial view is refreshed. This step
								// has no branch for sub-step 3, so calls at 3 do nothing until IDX
								// is moved to 4 elsewhere.
								Cf.GUIDE_STEP_IDX = 3;
								// Every UpdateInitial call in this method passes true. Here it
								// runs after IDX is already 3.
								UI.instance.uMain.UpdateInitial(true);
							}
							else
							{
								// Only sub-step 4 is handled past this point. It moves to 5 and
								// runs nothing else.
								if (Cf.GUIDE_STEP_IDX == 4)
								{
									Cf.GUIDE_STEP_IDX = 5;
								}
							}
						}
					}
					else
					{
						// Step_one_two is neither reported nor left by this method, and no branch
						// here sets GUIDE_STEP to it. Its move from sub-step 4 to 5 matches the
						// ones in Step_one_one and Step_three.
						if (Cf.GUIDE_STEP == Cf.GuideStep.Step_one_two)
						{
							if (Cf.GUIDE_STEP_IDX == 1)
							{
								// Step_one_two handles only sub-steps 1 and 4. Calls at 2 or 3 do
								// nothing.
								Cf.GUIDE_STEP_IDX = 2;
								// IDX is already 2 when the initial view is refreshed, so the
								// refresh reads sub-step 2 of Step_one_two.
								UI.instance.uMain.UpdateInitial(true);
							}
							else
							{
								if (Cf.GUIDE_STEP_IDX == 4)
								{
									Cf.GUIDE_STEP_IDX = 5;
								}
							}
						}
						else
						{
							// Only sub-step 1 of Step_two has a branch. A call at any other
							// sub-step passes this check, matches nothing inside it and returns
							// without a change.
							if (Cf.GUIDE_STEP == Cf.GuideStep.Step_two)
							{
								if (Cf.GUIDE_STEP_IDX == 1)
								{
									// Step_two ends and Step_four_one begins in the same call.
									// Step_four_one has no action for sub-step 1, so the Transport
									// house click made here is its first visible action.
									RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_two), 0);
									Cf.RemoveGuideInfo(Cf.GuideStep.Step_two);
									Cf.GUIDE_STEP = Cf.GuideStep.Step_four_one;
									Cf.GUIDE_STEP_IDX = 1;
									// GUIDE_STEP and IDX are already Step_four_one and 1 when
									// ShelterGuide and the Transport click run. Anything those
									// calls read from Cf therefore sees the new step, not
									// Step_two.
									GuideManager.ShelterGuide();
									EHomeScene.instance.ClickGuideHouse(Cf.BuildEnum.Transport, true, false, null);
								}
							}
							else
							{
								// Step_four_one traced: a call at 2 refreshes the view and shows
								// the alert, 5 starts the fight, 6 guides this object, 7 runs
								// CallGuidFunc and the switches, and 8 reports and moves to
								// Step_three. None of sub-steps 2, 5, 6 or 7 writes IDX, and 3 and
								// 4 have no branch. Each advance from 2 up to 8 therefore happens
								// outside this method.
								if (Cf.GUIDE_STEP == Cf.GuideStep.Step_four_one)
								{
									if (Cf.GUIDE_STEP_IDX == 1)
									{
									}
									else
									{
										if (Cf.GUIDE_STEP_IDX == 2)
										{
											UI.instance.uMain.UpdateInitial(true);
											// The prompt text is entry 50 of group 4 in the Lang
											// table. The forced guide on the home menu starts only
											// from the alert callback, so the tutorial waits on
											// the alert. This alert passes 500, where the later
											// step alerts pass 300.
											UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 50), 500, delegate
											{
												// The forced guide starts only when the alert
												// callback fires. It reads UI.instance.uMain and its
												// uHomeMenu at that moment, after UpdateInitial
												// above has run.
												GuideManager.DoCompulsionGuide(UI.instance.uMain.uHomeMenu, UI.instance.uMain);
											}, null, 1, false, true);
										}
										else
										{
											if (Cf.GUIDE_STEP_IDX == 5)
											{
												// IDX stays 5 after the fight starts. A second call
												// at 5 starts the fight again unless other code has
												// already moved IDX on.
												World.instance.StartFight();
											}
											else
											{
												if (Cf.GUIDE_STEP_IDX == 6)
												{
													// This UGuide object is also the guide target at
													// Step_eleven 5 to 7, Step_eight_one 1,
													// Step_seventeen 2, Step_seventeen_one and
													// Step_seventeen_three 3 to 5, and
													// Step_seventeen_two 2 and 3.
													GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
												}
												else
												{
													if (Cf.GUIDE_STEP_IDX == 7)
													{
														// CallGuidFunc runs first, and the guide fight
														// switches are set after it.
														World.instance.policyCenterWe.CallGuidFunc();
														// Each switch is set only if its object exists.
														// Power growth needs the full chain policyCenterWe,
														// policyCard and policyCardUser. Frantic ticking
														// needs policyCenterEnemy. timedSkillIsRunning is
														// set whenever World.instance exists, even if both
														// policy centres are missing.
														if (World.instance != null)
														{
															if (World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null)
															{
																World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
															}
															if (World.instance.policyCenterEnemy != null)
															{
																World.instance.policyCenterEnemy.franticTicking = true;
															}
															Dt.inst.timedSkillIsRunning = true;
														}
													}
													else
													{
														if (Cf.GUIDE_STEP_IDX == 8)
														{
															// Step_four_one completes into Step_three at
															// sub-step 1. The new state is set before BcakClick,
															// so anything BcakClick triggers already sees
															// Step_three.
															RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_four_one), 0);
															Cf.RemoveGuideInfo(Cf.GuideStep.Step_four_one);
															Cf.GUIDE_STEP = Cf.GuideStep.Step_three;
															Cf.GUIDE_STEP_IDX = 1;
															this.BcakClick();
														}
													}
												}
											}
										}
									}
								}
								else
								{
									if (Cf.GUIDE_STEP == Cf.GuideStep.Step_three)
									{
										// Step_three has no action except moving sub-step 4 to 5.
										// Other sub-steps do nothing here.
										if (Cf.GUIDE_STEP_IDX == 4)
										{
											Cf.GUIDE_STEP_IDX = 5;
										}
									}
									else
									{
										// No branch in this method sets GUIDE_STEP to Step_four.
										// Only sub-step 1 has an action, so a call at any other
										// sub-step of Step_four does nothing.
										if (Cf.GUIDE_STEP == Cf.GuideStep.Step_four)
										{
											if (Cf.GUIDE_STEP_IDX == 1)
											{
												// Step_four completes into Step_five_one at sub-step
												// 1. UpdateGuide refreshes the UI for it.
												RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_four), 0);
												Cf.RemoveGuideInfo(Cf.GuideStep.Step_four);
												Cf.GUIDE_STEP = Cf.GuideStep.Step_five_one;
												Cf.GUIDE_STEP_IDX = 1;
												UI.instance.uMain.UpdateGuide();
											}
										}
										else
										{
											// Step_five_one traced: a call at 1 moves to 2 and
											// guides the home menu, and a call at 6 reports and
											// jumps to Step_six_one. Nothing here moves IDX from 2
											// to 6, and calls at 2 to 5 match no branch.
											if (Cf.GUIDE_STEP == Cf.GuideStep.Step_five_one)
											{
												if (Cf.GUIDE_STEP_IDX == 1)
												{
													Cf.GUIDE_STEP_IDX = 2;
													// The home menu is refreshed before the forced guide
													// is pointed at it, so the guide targets the rebuilt
													// menu.
													UI.instance.uMain.UpdateHomeMenu();
													GuideManager.DoCompulsionGuide(UI.instance.uMain.uHomeMenu, UI.instance.uMain);
												}
												else
												{
													if (Cf.GUIDE_STEP_IDX == 6)
													{
														// Step_five_one completes into Step_six_one at
														// sub-step 2, not 1. This call does not run sub-step
														// 1 of Step_six_one.
														RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_five_one), 0);
														Cf.RemoveGuideInfo(Cf.GuideStep.Step_five_one);
														Cf.GUIDE_STEP = Cf.GuideStep.Step_six_one;
														Cf.GUIDE_STEP_IDX = 2;
														GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinRune, UI.instance.uMain);
													}
												}
											}
											else
											{
												// Step_six_one is entered at sub-step 2 from
												// Step_five_one, but only sub-step 4 has a branch.
												// Calls at 2 and 3 do nothing until IDX reaches 4 by
												// other means.
												if (Cf.GUIDE_STEP == Cf.GuideStep.Step_six_one)
												{
													if (Cf.GUIDE_STEP_IDX == 4)
													{
														// Step_six_one completes into Step_five at sub-step
														// 4. The rune window guide starts immediately.
														// Step_five has no action of its own in this method.
														RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_six_one), 0);
														Cf.RemoveGuideInfo(Cf.GuideStep.Step_six_one);
														Cf.GUIDE_STEP = Cf.GuideStep.Step_five;
														Cf.GUIDE_STEP_IDX = 4;
														GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinRune, UI.instance.uMain);
													}
												}
												else
												{
													// A call in Step_five does nothing at any sub-step.
													// After the Step_six_one hand-over sets Step_five at
													// 4, the state stays there until other code changes
													// it.
													if (Cf.GUIDE_STEP == Cf.GuideStep.Step_five)
													{
													}
													else
													{
														// No branch sets GUIDE_STEP to Step_nine. Sub-steps
														// other than 4, 5 and 6 match nothing. Reaching 6
														// from 4 needs IDX to be moved outside this method,
														// since 4 and 5 only repeat the guide.
														if (Cf.GUIDE_STEP == Cf.GuideStep.Step_nine)
														{
															// Sub-steps 4 and 5 run the same rune window guide.
															// Neither changes IDX here.
															if (Cf.GUIDE_STEP_IDX == 4)
															{
																GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinRune, UI.instance.uMain);
															}
															else
															{
																if (Cf.GUIDE_STEP_IDX == 5)
																{
																	GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinRune, UI.instance.uMain);
																}
																else
																{
																	if (Cf.GUIDE_STEP_IDX == 6)
																	{
																		// The pet, background and rune windows are closed
																		// and the initial view is refreshed before the step
																		// is reported.
																		UI.instance.uMain.RemoveWinPet();
																		// The order is RemoveWinPet, UpdateInitial,
																		// RemoveUBg, RemoveWinRune. The initial view is
																		// therefore refreshed after the pet window is
																		// removed but before the background and rune window
																		// are.
																		UI.instance.uMain.UpdateInitial(true);
																		UI.instance.uMain.RemoveUBg();
																		UI.instance.uMain.RemoveWinRune();
																		RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_nine), 0);
																		Cf.RemoveGuideInfo(Cf.GuideStep.Step_nine);
																		Cf.GUIDE_STEP = Cf.GuideStep.Step_six;
																		Cf.GUIDE_STEP_IDX = 1;
																		UI.instance.uMain.UpdateGuide();
																		// The SDK is told that the rune guide has ended. By
																		// then the local state has already moved to
																		// Step_six. It passes the server name, the server
																		// id, and dCub.i and dCub.n from Dt.inst.
																		RgOne.instance.theSDK.RuneGuideEnd(Dt.inst.dServerName, Dt.inst.dServerID, Dt.inst.dCub.i, Dt.inst.dCub.n);
																	}
																}
															}
														}
														else
														{
															// Step_six needs exactly two calls when nothing else
															// changes IDX. The first, at 1, sets 2 and clicks
															// Strength with a third argument of true. The
															// second, at 2, clicks again with false, reports
															// Step_six and leaves Step_eleven at sub-step 4.
															if (Cf.GUIDE_STEP == Cf.GuideStep.Step_six)
															{
																if (Cf.GUIDE_STEP_IDX == 1)
																{
																	// IDX is advanced before the Strength house click,
																	// so a call during the click takes the IDX 2 branch.
																	Cf.GUIDE_STEP_IDX = 2;
																	GuideManager.ShelterGuide();
																	// The third ClickGuideHouse argument is true here
																	// and false in the IDX 2 branch. The same house is
																	// clicked twice with different values.
																	EHomeScene.instance.ClickGuideHouse(Cf.BuildEnum.Strength, true, true, null);
																}
																else
																{
																	if (Cf.GUIDE_STEP_IDX == 2)
																	{
																		// The Strength house is clicked, then Step_six is
																		// reported. The state moves to Step_eleven at
																		// sub-step 4, so sub-steps 1 to 3 of Step_eleven are
																		// not run from this path.
																		EHomeScene.instance.ClickGuideHouse(Cf.BuildEnum.Strength, true, false, null);
																		RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_six), 0);
																		Cf.RemoveGuideInfo(Cf.GuideStep.Step_six);
																		Cf.GUIDE_STEP = Cf.GuideStep.Step_eleven;
																		Cf.GUIDE_STEP_IDX = 4;
																		// The home menu guide starts in this same call, with
																		// Step_eleven already at 4. Step_eleven's own branch
																		// for 4 only writes a log line, so this is the only
																		// action taken for that sub-step.
																		GuideManager.DoCompulsionGuide(UI.instance.uMain.uHomeMenu, UI.instance.uMain);
																	}
																}
															}
															else
															{
																// Traced from the Step_six hand-over at 4: a call at
																// 4 only logs, calls at 5, 6 and 7 repeat the guide
																// on this object, 8 logs, and 9 reports and moves to
																// Step_seven. Only sub-steps 1 and 2 advance IDX
																// here, so every move from 4 through 9 comes from
																// outside.
																if (Cf.GUIDE_STEP == Cf.GuideStep.Step_eleven)
																{
																	// Step_eleven sub-steps. 1 and 2 only advance IDX.
																	// 3, 4 and 8 only log. 5, 6 and 7 re-run a forced
																	// guide on this object without changing IDX. 9
																	// finishes the step.
																	if (Cf.GUIDE_STEP_IDX == 1)
																	{
																		UtilG.Log("新手引导【11】结束-===============第1步执行完==============》》》》》");
																		Cf.GUIDE_STEP_IDX = 2;
																		// UpdateGuide runs after IDX becomes 2, so the
																		// refresh reads sub-step 2. The sub-step 2 branch
																		// below moves to 3 without calling UpdateGuide.
																		UI.instance.uMain.UpdateGuide();
																	}
																	else
																	{
																		if (Cf.GUIDE_STEP_IDX == 2)
																		{
																			UtilG.Log("新手引导【11】结束-===============第2步执行完==============》》》》》");
																			Cf.GUIDE_STEP_IDX = 3;
																		}
																		else
																		{
																			if (Cf.GUIDE_STEP_IDX == 3)
																			{
																				UtilG.Log("新手引导【11】结束-===============第3步执行完==============》》》》》");
																			}
																			else
																			{
																				if (Cf.GUIDE_STEP_IDX == 4)
																				{
																					UtilG.Log("新手引导【11】结束-===============第4步执行完==============》》》》》");
																				}
																				else
																				{
																					if (Cf.GUIDE_STEP_IDX == 5)
																					{
																						UtilG.Log("新手引导【11】结束-===============第5步执行完==============》》》》》");
																						GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																					}
																					else
																					{
																						if (Cf.GUIDE_STEP_IDX == 6)
																						{
																							UtilG.Log("新手引导【11】结束-===============第6步执行完==============》》》》》");
																							GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																						}
																						else
																						{
																							if (Cf.GUIDE_STEP_IDX == 7)
																							{
																								UtilG.Log("新手引导【11】结束-===============第7步执行完==============》》》》》");
																								GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																							}
																							else
																							{
																								if (Cf.GUIDE_STEP_IDX == 8)
																								{
																									UtilG.Log("新手引导【11】结束-===============第8步执行完==============》》》》》");
																								}
																								else
																								{
																									if (Cf.GUIDE_STEP_IDX == 9)
																									{
																										UtilG.Log("新手引导【11】结束-===============第9步执行完==============》》》》》");
																										// The report is sent first. The camera then leaves
																										// the scene and the strength window is removed
																										// before the state moves to Step_seven at sub-step
																										// 1.
																										RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_eleven), 0);
																										Cf.RemoveGuideInfo(Cf.GuideStep.Step_eleven);
																										Cam.instance.MoveOutCameraScene(true);
																										// RemoveWinStrength is called on mRt, the object
																										// passed to every SendHttp here, rather than on
																										// UI.instance.uMain. The Step_twenty branch likewise
																										// works on mRt.
																										this.mRt.RemoveWinStrength();
																										Cf.GUIDE_STEP = Cf.GuideStep.Step_seven;
																										Cf.GUIDE_STEP_IDX = 1;
																										UI.instance.uMain.UpdateGuide();
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
																else
																{
																	// Step_seven is entered from Step_eleven at sub-step
																	// 1. A call at 1 sets up the task icon and bar and
																	// moves to 2, and calls at 2 repeat the home info
																	// guide. Step_seven is never reported in this
																	// method.
																	if (Cf.GUIDE_STEP == Cf.GuideStep.Step_seven)
																	{
																		if (Cf.GUIDE_STEP_IDX == 1)
																		{
																			UI.instance.uMain.UpdateInitial(true);
																			// The task icon and info bar are added only if
																			// uHomeInfo exists. IDX still advances to 2 without
																			// them.
																			if (UI.instance.uMain.uHomeInfo != null)
																			{
																				UI.instance.uMain.uHomeInfo.AddTaskIcon(1, 1);
																				UI.instance.uMain.uHomeInfo.ShowTaskInfoBar(1, 1);
																			}
																			Cf.GUIDE_STEP_IDX = 2;
																			// UpdateGuide runs after IDX becomes 2, so the main
																			// UI refresh already reads sub-step 2 of Step_seven.
																			UI.instance.uMain.UpdateGuide();
																		}
																		else
																		{
																			if (Cf.GUIDE_STEP_IDX == 2)
																			{
																				// IDX stays 2, so each call repeats the forced guide
																				// on the home info panel.
																				GuideManager.DoCompulsionGuide(UI.instance.uMain.uHomeInfo, UI.instance.uMain);
																			}
																		}
																	}
																	else
																	{
																		// No branch sets GUIDE_STEP to Step_ten. A call at 1
																		// runs CallGuidFunc and the switches and then moves
																		// to 2, whereas Step_four_one sub-step 7 leaves IDX
																		// alone. GUIDE_STEP stays Step_ten after the report
																		// at 2.
																		if (Cf.GUIDE_STEP == Cf.GuideStep.Step_ten)
																		{
																			if (Cf.GUIDE_STEP_IDX == 1)
																			{
																				// This enables the guide fight switches. IDX then
																				// moves to 2 whatever the null checks find.
																				World.instance.policyCenterWe.CallGuidFunc();
																				if (World.instance != null)
																				{
																					if (World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null)
																					{
																						World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																					}
																					if (World.instance.policyCenterEnemy != null)
																					{
																						World.instance.policyCenterEnemy.franticTicking = true;
																					}
																					Dt.inst.timedSkillIsRunning = true;
																				}
																				Cf.GUIDE_STEP_IDX = 2;
																			}
																			else
																			{
																				if (Cf.GUIDE_STEP_IDX == 2)
																				{
																					// Step_ten is reported at sub-step 2, but GUIDE_STEP
																					// is not changed here. Another call in the same
																					// state sends the report again.
																					RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_ten), 0);
																					Cf.RemoveGuideInfo(Cf.GuideStep.Step_ten);
																				}
																			}
																		}
																		else
																		{
																			// Step_twelve_one has branches for sub-steps 2, 3,
																			// 5, 6, 7 and 11. At 1, 4 and 8 to 10, a call writes
																			// only the log line with the current IDX and changes
																			// nothing.
																			if (Cf.GUIDE_STEP == Cf.GuideStep.Step_twelve_one)
																			{
																				UtilG.Log("新手引导【"+Cf.GuideStep.Step_three+"】结束-===============第"+Cf.GUIDE_STEP_IDX+"步执行完==============》》》》》");
																				if (Cf.GUIDE_STEP_IDX == 2)
																				{
																					// Sub-steps 2 and 3 guide the pet window and the
																					// rune window without touching IDX, so each call at
																					// those values repeats its guide.
																					GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinPet, UI.instance.uMain);
																				}
																				else
																				{
																					if (Cf.GUIDE_STEP_IDX == 3)
																					{
																						GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinRune, UI.instance.uMain);
																					}
																					else
																					{
																						if (Cf.GUIDE_STEP_IDX == 5)
																						{
																							// IDX is set to 6 before the rune window guide
																							// starts. The next call takes the RuneInfo branch.
																							Cf.GUIDE_STEP_IDX = 6;
																							GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinRune, UI.instance.uMain);
																						}
																						else
																						{
																							if (Cf.GUIDE_STEP_IDX == 6)
																							{
																								// IDX moves to 7 only from the RuneInfo callback. If
																								// uWinPet is null nothing happens and IDX stays 6.
																								if (UI.instance.uMain.uWinPet != null)
																								{
																									UI.instance.uMain.uWinPet.RuneInfo(delegate
																									{
																										// This runs only when RuneInfo invokes the callback.
																										// IDX becomes 7 and UpdateGuide refreshes the UI,
																										// and the next NextScene call at 7 reports
																										// Step_twelve_one.
																										Cf.GUIDE_STEP_IDX = 7;
																										UI.instance.uMain.UpdateGuide();
																									});
																								}
																							}
																							else
																							{
																								if (Cf.GUIDE_STEP_IDX == 7)
																								{
																									// Step_twelve_one is reported at sub-step 7 and
																									// GUIDE_STEP is left unchanged. A later call at
																									// sub-step 11 switches to Step_defined without a
																									// report.
																									RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twelve_one), 0);
																									Cf.RemoveGuideInfo(Cf.GuideStep.Step_twelve_one);
																								}
																								else
																								{
																									if (Cf.GUIDE_STEP_IDX == 11)
																									{
																										// This is the only place Step_defined is assigned,
																										// and no check in this method compares against it.
																										// Later calls with an empty queue therefore reach
																										// the return with nothing done.
																										Cf.GUIDE_STEP = Cf.GuideStep.Step_defined;
																										Cf.GUIDE_STEP_IDX = 1;
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																			else
																			{
																				// Steps sixteen, eight and eight_two are not set,
																				// reported or left by this method. A call at any
																				// sub-step other than 1 in these steps does nothing.
																				if (Cf.GUIDE_STEP == Cf.GuideStep.Step_sixteen)
																				{
																					if (Cf.GUIDE_STEP_IDX == 1)
																					{
																						// Steps sixteen, eight and eight_two each point a
																						// forced guide at the fight result window at
																						// sub-step 1, without changing IDX.
																						GuideManager.DoCompulsionGuide(UI.instance.uMain.uFightResult, UI.instance.uMain);
																					}
																				}
																				else
																				{
																					if (Cf.GUIDE_STEP == Cf.GuideStep.Step_eight)
																					{
																						if (Cf.GUIDE_STEP_IDX == 1)
																						{
																							GuideManager.DoCompulsionGuide(UI.instance.uMain.uFightResult, UI.instance.uMain);
																						}
																					}
																					else
																					{
																						// Step_eight_one matches only while Cf.IsHaveGuide
																						// still reports it. Otherwise the checks below
																						// compare other steps, and a call in that state does
																						// nothing.
																						if (Cf.IsHaveGuide(Cf.GuideStep.Step_eight_one) && Cf.GUIDE_STEP == Cf.GuideStep.Step_eight_one)
																						{
																							// IsHaveGuide is evaluated before the step
																							// comparison. At sub-step 1 the guide on this object
																							// repeats on each call, since IDX is not written
																							// here.
																							if (Cf.GUIDE_STEP_IDX == 1)
																							{
																								GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																							}
																							else
																							{
																								if (Cf.GUIDE_STEP_IDX == 2)
																								{
																									// Step_eight_one is reported at sub-step 2.
																									// GUIDE_STEP and IDX are left unchanged.
																									RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_eight_one), 0);
																									// After this report GUIDE_STEP stays Step_eight_one.
																									// Whether a later call still enters this branch
																									// depends on what Cf.IsHaveGuide returns at that
																									// time.
																									Cf.RemoveGuideInfo(Cf.GuideStep.Step_eight_one);
																								}
																							}
																						}
																						else
																						{
																							if (Cf.GUIDE_STEP == Cf.GuideStep.Step_eight_two)
																							{
																								if (Cf.GUIDE_STEP_IDX == 1)
																								{
																									GuideManager.DoCompulsionGuide(UI.instance.uMain.uFightResult, UI.instance.uMain);
																								}
																							}
																							else
																							{
																								// Step_seventeen writes a header log on every call,
																								// before any sub-step check. GUIDE_STEP is never
																								// moved away from Step_seventeen in this method.
																								if (Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen)
																								{
																									UtilG.Log("新手引导【17】结束-=============================》》》》》");
																									if (Cf.GUIDE_STEP_IDX == 1)
																									{
																										UtilG.Log("新手引导【17】结束-===============第1步执行完==============》》》》》");
																										// IDX becomes 2 before the PK window is refreshed.
																										// The next call runs the forced guide for sub-step
																										// 2.
																										Cf.GUIDE_STEP_IDX = 2;
																										UI.instance.uMain.UpdateWinPk();
																									}
																									else
																									{
																										if (Cf.GUIDE_STEP_IDX == 2)
																										{
																											UtilG.Log("新手引导【17】结束-===============第2步执行完==============》》》》》");
																											GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																										}
																										else
																										{
																											if (Cf.GUIDE_STEP_IDX == 3)
																											{
																												// Sub-step 3 only logs, and sub-step 4 has no
																												// branch. The step is reported only at sub-step 5.
																												UtilG.Log("新手引导【17】结束-===============第3步执行完==============》》》》》");
																											}
																											else
																											{
																												if (Cf.GUIDE_STEP_IDX == 5)
																												{
																													UtilG.Log("新手引导【17】结束-===============第4步执行完==============》》》》》");
																													// IDX and GUIDE_STEP stay as they are, so a second
																													// call at 5 logs and sends the report again.
																													RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_seventeen), 0);
																													Cf.RemoveGuideInfo(Cf.GuideStep.Step_seventeen);
																												}
																											}
																										}
																									}
																								}
																								else
																								{
																									// The header line is logged on every Step_eighteen
																									// call, whatever the sub-step. Only a call at 3 does
																									// anything more.
																									if (Cf.GUIDE_STEP == Cf.GuideStep.Step_eighteen)
																									{
																										UtilG.Log("新手引导【18】结束-=============================》》》》》");
																										// Step_eighteen handles only sub-step 3, and only
																										// reports it.
																										if (Cf.GUIDE_STEP_IDX == 3)
																										{
																											UtilG.Log("新手引导【18】结束-===============第1步执行完==============》》》》》");
																											// Nothing here moves IDX past 3, so each further
																											// call at 3 repeats the report.
																											RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_eighteen), 0);
																											Cf.RemoveGuideInfo(Cf.GuideStep.Step_eighteen);
																										}
																									}
																									else
																									{
																										// No branch sets GUIDE_STEP to Step_seventeen_one. A
																										// call at 1, or above 6, matches nothing here.
																										if (Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen_one)
																										{
																											if (Cf.GUIDE_STEP_IDX == 2)
																											{
																												// Step_seventeen_one. Sub-step 2 guides the home
																												// menu. Sub-steps 3 to 5 re-run a guide on this
																												// object without changing IDX. Sub-step 6 finishes
																												// the step.
																												GuideManager.DoCompulsionGuide(UI.instance.uMain.uHomeMenu, UI.instance.uMain);
																											}
																											else
																											{
																												if (Cf.GUIDE_STEP_IDX == 3)
																												{
																													GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																												}
																												else
																												{
																													if (Cf.GUIDE_STEP_IDX == 4)
																													{
																														GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																													}
																													else
																													{
																														if (Cf.GUIDE_STEP_IDX == 5)
																														{
																															GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																														}
																														else
																														{
																															if (Cf.GUIDE_STEP_IDX == 6)
																															{
																																// Step_seventeen_one completes into
																																// Step_seventeen_two at sub-step 2. The forced guide
																																// moves straight to the pet resolve window.
																																RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_seventeen_one), 0);
																																Cf.RemoveGuideInfo(Cf.GuideStep.Step_seventeen_one);
																																Cf.GUIDE_STEP = Cf.GuideStep.Step_seventeen_two;
																																Cf.GUIDE_STEP_IDX = 2;
																																// The resolve window guide starts in the hand-over
																																// call, with Step_seventeen_two already at 2. The
																																// next call at 2 then runs Step_seventeen_two's own
																																// branch, which moves to 3 and guides this object
																																// instead.
																																GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinPetResolve, UI.instance.uMain);
																															}
																														}
																													}
																												}
																											}
																										}
																										else
																										{
																											// Traced from 2: one call moves to 3 and the next to
																											// 4, each starting a guide on this object, and the
																											// third call reports. Nothing here changes the state
																											// afterwards, so further calls at 4 send the report
																											// again.
																											if (Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen_two)
																											{
																												if (Cf.GUIDE_STEP_IDX == 2)
																												{
																													// IDX is advanced before each guide, so sub-steps 2
																													// and 3 each run once per call and lead on to 4.
																													Cf.GUIDE_STEP_IDX = 3;
																													GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																												}
																												else
																												{
																													if (Cf.GUIDE_STEP_IDX == 3)
																													{
																														Cf.GUIDE_STEP_IDX = 4;
																														GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																													}
																													else
																													{
																														if (Cf.GUIDE_STEP_IDX == 4)
																														{
																															// Step_seventeen_two is reported at sub-step 4 and
																															// GUIDE_STEP is left unchanged.
																															RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_seventeen_two), 0);
																															Cf.RemoveGuideInfo(Cf.GuideStep.Step_seventeen_two);
																														}
																													}
																												}
																											}
																											else
																											{
																												// No branch sets GUIDE_STEP to Step_seventeen_three,
																												// and sub-step 1 has no action. Unlike
																												// Step_seventeen_one, reaching 6 here neither
																												// changes the step nor starts a resolve window
																												// guide.
																												if (Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen_three)
																												{
																													if (Cf.GUIDE_STEP_IDX == 1)
																													{
																													}
																													else
																													{
																														if (Cf.GUIDE_STEP_IDX == 2)
																														{
																															// Step_seventeen_three follows the same sub-step
																															// pattern as Step_seventeen_one. It reports at 6
																															// without moving to another step.
																															GuideManager.DoCompulsionGuide(UI.instance.uMain.uHomeMenu, UI.instance.uMain);
																														}
																														else
																														{
																															if (Cf.GUIDE_STEP_IDX == 3)
																															{
																																GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																															}
																															else
																															{
																																if (Cf.GUIDE_STEP_IDX == 4)
																																{
																																	GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																																}
																																else
																																{
																																	if (Cf.GUIDE_STEP_IDX == 5)
																																	{
																																		GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																																	}
																																	else
																																	{
																																		if (Cf.GUIDE_STEP_IDX == 6)
																																		{
																																			// IDX stays 6 after the report, so each repeat call
																																			// at 6 sends it again.
																																			RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_seventeen_three), 0);
																																			Cf.RemoveGuideInfo(Cf.GuideStep.Step_seventeen_three);
																																		}
																																	}
																																}
																															}
																														}
																													}
																												}
																												else
																												{
																													// Step_nineteen writes a header log on every call.
																													// Sub-step 1 and values above 3 match nothing. IDX
																													// is not moved past 3, so the report is sent again
																													// on every further call at 3.
																													if (Cf.GUIDE_STEP == Cf.GuideStep.Step_nineteen)
																													{
																														UtilG.Log("新手引导【19】结束-=============================》》》》》");
																														if (Cf.GUIDE_STEP_IDX == 2)
																														{
																															UtilG.Log("新手引导【19】结束-===============第1步执行完==============》》》》》");
																															// IDX becomes 3 before the world map guide starts.
																															// The next call reports Step_nineteen.
																															Cf.GUIDE_STEP_IDX = 3;
																															// The world map guide starts with IDX already 3, so
																															// anything it reads from Cf sees sub-step 3.
																															GuideManager.DoCompulsionGuide(UI.instance.uMain.uWorldMap, UI.instance.uMain);
																														}
																														else
																														{
																															if (Cf.GUIDE_STEP_IDX == 3)
																															{
																																UtilG.Log("新手引导【19】结束-===============第2步执行完==============》》》》》");
																																RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_nineteen), 0);
																																Cf.RemoveGuideInfo(Cf.GuideStep.Step_nineteen);
																															}
																														}
																													}
																													else
																													{
																														// A header log line is written on every call in
																														// Step_twenty, and only sub-steps 1, 4 and 5 then
																														// act.
																														if (Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty)
																														{
																															UtilG.Log("新手引导【16】结束-=============================》》》》》");
																															if (Cf.GUIDE_STEP_IDX == 1)
																															{
																																// IDX jumps from 1 straight to 4, so sub-steps 2 and
																																// 3 have no action. Background and tavern are shown,
																																// the sound is played and the initial view is
																																// removed, in that order.
																																Cf.GUIDE_STEP_IDX = 4;
																																this.mRt.UpdateUBg();
																																this.mRt.UpdateWinTavern();
																																Sound.instance.Play("internalSound/Effect/main_building_open_xuyuanchi");
																																this.mRt.RemoveInitial();
																															}
																															else
																															{
																																if (Cf.GUIDE_STEP_IDX == 4)
																																{
																																	UtilG.Log("新手引导【20】结束-===============第2步执行完==============》》》》》");
																																	// IDX stays 4 until other code moves it to 5, where
																																	// Step_twenty is reported.
																																	GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinTavern, UI.instance.uMain);
																																}
																																else
																																{
																																	if (Cf.GUIDE_STEP_IDX == 5)
																																	{
																																		UtilG.Log("新手引导【20】结束-===============第3步执行完==============》》》》》");
																																		// The state is left at Step_twenty, sub-step 5, so a
																																		// second call here repeats the report.
																																		RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twenty), 0);
																																		Cf.RemoveGuideInfo(Cf.GuideStep.Step_twenty);
																																	}
																																}
																															}
																														}
																														else
																														{
																															// Only sub-step 1 acts, and it writes neither
																															// GUIDE_STEP nor IDX. A second call at 1 sends the
																															// report and shows the alert again.
																															if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirteen)
																															{
																																if (Cf.GUIDE_STEP_IDX == 1)
																																{
																																	// The report is sent and the info removed before the
																																	// alert is shown. Completion is recorded whether or
																																	// not the alert is answered. The same order is used
																																	// by the other alert steps below, which use Lang
																																	// group 4 entries 52 to 57.
																																	RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirteen), 0);
																																	Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirteen);
																																	UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 51), 300, delegate
																																	{
																																		// The alert callback refreshes the left icon mask
																																		// only when both uMain and uHomeInfo are present.
																																		if (UI.instance.uMain != null && UI.instance.uMain.uHomeInfo != null)
																																		{
																																			UI.instance.uMain.uHomeInfo.UpdateLeftIconMask();
																																		}
																																	}, null, 1, false, true);
																																}
																															}
																															else
																															{
																																// Of the fight-starting steps, only this one also
																																// advances IDX. A second call finds sub-step 2,
																																// which matches no branch, so the fight is not
																																// started again from here.
																																if (Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_four)
																																{
																																	if (Cf.GUIDE_STEP_IDX == 1)
																																	{
																																		// The fight starts and IDX moves to 2. No report is
																																		// sent for Step_twenty_four here.
																																		World.instance.StartFight();
																																		Cf.GUIDE_STEP_IDX = 2;
																																	}
																																}
																																else
																																{
																																	if (Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_four_one)
																																	{
																																		if (Cf.GUIDE_STEP_IDX == 1)
																																		{
																																			// Report, info removal, then fight start. This
																																			// method does not change GUIDE_STEP or IDX here, so
																																			// another call in the same state repeats both the
																																			// report and the fight start. The later fight steps
																																			// follow the same pattern.
																																			RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twenty_four_one), 0);
																																			Cf.RemoveGuideInfo(Cf.GuideStep.Step_twenty_four_one);
																																			World.instance.StartFight();
																																		}
																																	}
																																	else
																																	{
																																		// Steps twenty_five, twenty_nine, thirty_three,
																																		// thirty_seven, forty_one, forty_five and forty_nine
																																		// all run this same body at sub-step 1: report,
																																		// remove the info, CallGuidFunc, then the three
																																		// null-checked switches.
																																		if (Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_five)
																																		{
																																			if (Cf.GUIDE_STEP_IDX == 1)
																																			{
																																				// The step is reported before the guide fight
																																				// switches are enabled. The same order is repeated
																																				// for the later steps that call CallGuidFunc.
																																				RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twenty_five), 0);
																																				Cf.RemoveGuideInfo(Cf.GuideStep.Step_twenty_five);
																																				// IDX stays 1, so a repeat call sends the report
																																				// again and re-runs CallGuidFunc. The switches are
																																				// set to true once more and so keep the values the
																																				// first call gave them.
																																				World.instance.policyCenterWe.CallGuidFunc();
																																				if (World.instance != null)
																																				{
																																					if (World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null)
																																					{
																																						World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																																					}
																																					if (World.instance.policyCenterEnemy != null)
																																					{
																																						World.instance.policyCenterEnemy.franticTicking = true;
																																					}
																																					Dt.inst.timedSkillIsRunning = true;
																																				}
																																			}
																																		}
																																		else
																																		{
																																			if (Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_six)
																																			{
																																				if (Cf.GUIDE_STEP_IDX == 1)
																																				{
																																					// This step passes 99 as the last SendHttp argument,
																																					// where most steps pass 0. The same value is used
																																					// for the thirty, thirty_four, thirty_eight,
																																					// forty_two, forty_six and fifty steps.
																																					RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twenty_six), 99);
																																					Cf.RemoveGuideInfo(Cf.GuideStep.Step_twenty_six);
																																				}
																																				else
																																				{
																																					if (Cf.GUIDE_STEP_IDX == 2)
																																					{
																																					}
																																				}
																																			}
																																			else
																																			{
																																				// In the order they are checked, the alert steps use
																																				// Lang group 4 entries in sequence: thirteen 51,
																																				// twenty_seven 52, thirty_one 53, thirty_five 54,
																																				// thirty_nine 55, forty_three 56 and forty_seven 57.
																																				// Each passes 300 as the third argument.
																																				if (Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_seven)
																																				{
																																					if (Cf.GUIDE_STEP_IDX == 1)
																																					{
																																						RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twenty_seven), 0);
																																						Cf.RemoveGuideInfo(Cf.GuideStep.Step_twenty_seven);
																																						UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 52), 300, delegate
																																						{
																																							if (UI.instance.uMain != null && UI.instance.uMain.uHomeInfo != null)
																																							{
																																								UI.instance.uMain.uHomeInfo.UpdateLeftIconMask();
																																							}
																																						}, null, 1, false, true);
																																					}
																																					else
																																					{
																																						if (Cf.GUIDE_STEP_IDX == 2)
																																						{
																																						}
																																					}
																																				}
																																				else
																																				{
																																					// From twenty_four on, the steps repeat a five-step
																																					// block in checking order: two fight steps, a step
																																					// with the guide fight switches, a report with 99,
																																					// and an alert. For example, twenty_eight and
																																					// twenty_eight_one start fights, twenty_nine enables
																																					// the switches, thirty reports with 99 and
																																					// thirty_one shows entry 53. The last block ends at
																																					// fifty, with no alert.
																																					if (Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_eight)
																																					{
																																						if (Cf.GUIDE_STEP_IDX == 1)
																																						{
																																							RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twenty_eight), 0);
																																							Cf.RemoveGuideInfo(Cf.GuideStep.Step_twenty_eight);
																																							World.instance.StartFight();
																																						}
																																					}
																																					else
																																					{
																																						if (Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_eight_one)
																																						{
																																							if (Cf.GUIDE_STEP_IDX == 1)
																																							{
																																								RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twenty_eight_one), 0);
																																								Cf.RemoveGuideInfo(Cf.GuideStep.Step_twenty_eight_one);
																																								// Same body as Step_twenty_eight: a report and a
																																								// fight start at sub-step 1, with the state left
																																								// unchanged.
																																								World.instance.StartFight();
																																							}
																																						}
																																						else
																																						{
																																							if (Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_nine)
																																							{
																																								if (Cf.GUIDE_STEP_IDX == 1)
																																								{
																																									RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twenty_nine), 0);
																																									Cf.RemoveGuideInfo(Cf.GuideStep.Step_twenty_nine);
																																									// Here too CallGuidFunc follows the report and info
																																									// removal, and the switches follow CallGuidFunc.
																																									World.instance.policyCenterWe.CallGuidFunc();
																																									if (World.instance != null)
																																									{
																																										if (World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null)
																																										{
																																											World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																																										}
																																										if (World.instance.policyCenterEnemy != null)
																																										{
																																											World.instance.policyCenterEnemy.franticTicking = true;
																																										}
																																										Dt.inst.timedSkillIsRunning = true;
																																									}
																																								}
																																								else
																																								{
																																									if (Cf.GUIDE_STEP_IDX == 2)
																																									{
																																									}
																																								}
																																							}
																																							else
																																							{
																																								// Step_thirty is the 99 report of the twenty_eight
																																								// block. The next step checked, thirty_one, is the
																																								// block's alert.
																																								if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty)
																																								{
																																									if (Cf.GUIDE_STEP_IDX == 1)
																																									{
																																										// Like Step_twenty_six, this reports with 99 as the
																																										// last SendHttp argument and starts nothing else.
																																										RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty), 99);
																																										Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty);
																																									}
																																									else
																																									{
																																										if (Cf.GUIDE_STEP_IDX == 2)
																																										{
																																										}
																																									}
																																								}
																																								else
																																								{
																																									if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_one)
																																									{
																																										if (Cf.GUIDE_STEP_IDX == 1)
																																										{
																																											// Step_thirty_one shows Lang entry 53 after its
																																											// report. The callback only refreshes the left icon
																																											// mask, so the guide state is the same whether or
																																											// not the alert is confirmed.
																																											RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_one), 0);
																																											Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_one);
																																											UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 53), 300, delegate
																																											{
																																												if (UI.instance.uMain != null && UI.instance.uMain.uHomeInfo != null)
																																												{
																																													UI.instance.uMain.uHomeInfo.UpdateLeftIconMask();
																																												}
																																											}, null, 1, false, true);
																																										}
																																										else
																																										{
																																											if (Cf.GUIDE_STEP_IDX == 2)
																																											{
																																											}
																																										}
																																									}
																																									else
																																									{
																																										// Step_thirty_two and thirty_two_one open the next
																																										// block with two fight steps of identical shape,
																																										// each reporting its own step before
																																										// World.instance.StartFight.
																																										if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_two)
																																										{
																																											if (Cf.GUIDE_STEP_IDX == 1)
																																											{
																																												RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_two), 0);
																																												Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_two);
																																												World.instance.StartFight();
																																											}
																																										}
																																										else
																																										{
																																											if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_two_one)
																																											{
																																												if (Cf.GUIDE_STEP_IDX == 1)
																																												{
																																													RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_two_one), 0);
																																													Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_two_one);
																																													World.instance.StartFight();
																																												}
																																											}
																																											else
																																											{
																																												if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_three)
																																												{
																																													if (Cf.GUIDE_STEP_IDX == 1)
																																													{
																																														RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_three), 0);
																																														Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_three);
																																														// The switch step of the thirty_two block, with the
																																														// same body as Step_twenty_five.
																																														World.instance.policyCenterWe.CallGuidFunc();
																																														if (World.instance != null)
																																														{
																																															if (World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null)
																																															{
																																																World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																																															}
																																															if (World.instance.policyCenterEnemy != null)
																																															{
																																																World.instance.policyCenterEnemy.franticTicking = true;
																																															}
																																															Dt.inst.timedSkillIsRunning = true;
																																														}
																																													}
																																													else
																																													{
																																														if (Cf.GUIDE_STEP_IDX == 2)
																																														{
																																														}
																																													}
																																												}
																																												else
																																												{
																																													if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_four)
																																													{
																																														if (Cf.GUIDE_STEP_IDX == 1)
																																														{
																																															// Like Step_twenty_six, this reports with 99 as the
																																															// last SendHttp argument and starts nothing else.
																																															RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_four), 99);
																																															Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_four);
																																														}
																																														else
																																														{
																																															if (Cf.GUIDE_STEP_IDX == 2)
																																															{
																																															}
																																														}
																																													}
																																													else
																																													{
																																														// Alert step of the thirty_two block, using Lang
																																														// entry 54.
																																														if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_five)
																																														{
																																															if (Cf.GUIDE_STEP_IDX == 1)
																																															{
																																																RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_five), 0);
																																																Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_five);
																																																UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 54), 300, delegate
																																																{
																																																	if (UI.instance.uMain != null && UI.instance.uMain.uHomeInfo != null)
																																																	{
																																																		UI.instance.uMain.uHomeInfo.UpdateLeftIconMask();
																																																	}
																																																}, null, 1, false, true);
																																															}
																																															else
																																															{
																																																if (Cf.GUIDE_STEP_IDX == 2)
																																																{
																																																}
																																															}
																																														}
																																														else
																																														{
																																															// Step_thirty_six and thirty_six_one are the fight
																																															// pair of the next block, each reporting itself and
																																															// starting a fight at sub-step 1.
																																															if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_six)
																																															{
																																																if (Cf.GUIDE_STEP_IDX == 1)
																																																{
																																																	RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_six), 0);
																																																	Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_six);
																																																	World.instance.StartFight();
																																																}
																																															}
																																															else
																																															{
																																																if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_six_one)
																																																{
																																																	if (Cf.GUIDE_STEP_IDX == 1)
																																																	{
																																																		RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_six_one), 0);
																																																		Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_six_one);
																																																		World.instance.StartFight();
																																																	}
																																																}
																																																else
																																																{
																																																	if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_seven)
																																																	{
																																																		if (Cf.GUIDE_STEP_IDX == 1)
																																																		{
																																																			RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_seven), 0);
																																																			Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_seven);
																																																			// The switch step of the thirty_six block.
																																																			// CallGuidFunc again runs between the report and the
																																																			// switches.
																																																			World.instance.policyCenterWe.CallGuidFunc();
																																																			if (World.instance != null)
																																																			{
																																																				if (World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null)
																																																				{
																																																					World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																																																				}
																																																				if (World.instance.policyCenterEnemy != null)
																																																				{
																																																					World.instance.policyCenterEnemy.franticTicking = true;
																																																				}
																																																				Dt.inst.timedSkillIsRunning = true;
																																																			}
																																																		}
																																																		else
																																																		{
																																																			if (Cf.GUIDE_STEP_IDX == 2)
																																																			{
																																																			}
																																																		}
																																																	}
																																																	else
																																																	{
																																																		if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_eight)
																																																		{
																																																			if (Cf.GUIDE_STEP_IDX == 1)
																																																			{
																																																				// Like Step_twenty_six, this reports with 99 as the
																																																				// last SendHttp argument and starts nothing else.
																																																				RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_eight), 99);
																																																				Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_eight);
																																																			}
																																																			else
																																																			{
																																																				if (Cf.GUIDE_STEP_IDX == 2)
																																																				{
																																																				}
																																																			}
																																																		}
																																																		else
																																																		{
																																																			// Alert step of the thirty_six block, using Lang
																																																			// entry 55.
																																																			if (Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_nine)
																																																			{
																																																				if (Cf.GUIDE_STEP_IDX == 1)
																																																				{
																																																					RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_nine), 0);
																																																					Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_nine);
																																																					UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 55), 300, delegate
																																																					{
																																																						if (UI.instance.uMain != null && UI.instance.uMain.uHomeInfo != null)
																																																						{
																																																							UI.instance.uMain.uHomeInfo.UpdateLeftIconMask();
																																																						}
																																																					}, null, 1, false, true);
																																																				}
																																																				else
																																																				{
																																																					if (Cf.GUIDE_STEP_IDX == 2)
																																																					{
																																																					}
																																																				}
																																																			}
																																																			else
																																																			{
																																																				// Step_forty and Step_forty_one_one form the fight
																																																				// pair of the next block, although the names differ
																																																				// from the _one pattern of earlier pairs. Both
																																																				// report and start a fight at sub-step 1.
																																																				if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty)
																																																				{
																																																					if (Cf.GUIDE_STEP_IDX == 1)
																																																					{
																																																						RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty), 0);
																																																						Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty);
																																																						World.instance.StartFight();
																																																					}
																																																					else
																																																					{
																																																						if (Cf.GUIDE_STEP_IDX == 2)
																																																						{
																																																						}
																																																					}
																																																				}
																																																				else
																																																				{
																																																					// Step_forty_one_one is checked before
																																																					// Step_forty_one. The two are separate enum values,
																																																					// so this order does not change which branch a call
																																																					// takes.
																																																					if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_one_one)
																																																					{
																																																						if (Cf.GUIDE_STEP_IDX == 1)
																																																						{
																																																							RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_one_one), 0);
																																																							Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_one_one);
																																																							World.instance.StartFight();
																																																						}
																																																						else
																																																						{
																																																							if (Cf.GUIDE_STEP_IDX == 2)
																																																							{
																																																							}
																																																						}
																																																					}
																																																					else
																																																					{
																																																						// Step_forty_one is the switch step of the forty
																																																						// block, with the Step_twenty_five body.
																																																						if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_one)
																																																						{
																																																							if (Cf.GUIDE_STEP_IDX == 1)
																																																							{
																																																								RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_one), 0);
																																																								Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_one);
																																																								World.instance.policyCenterWe.CallGuidFunc();
																																																								if (World.instance != null)
																																																								{
																																																									if (World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null)
																																																									{
																																																										World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																																																									}
																																																									if (World.instance.policyCenterEnemy != null)
																																																									{
																																																										World.instance.policyCenterEnemy.franticTicking = true;
																																																									}
																																																									Dt.inst.timedSkillIsRunning = true;
																																																								}
																																																							}
																																																							else
																																																							{
																																																								if (Cf.GUIDE_STEP_IDX == 2)
																																																								{
																																																								}
																																																							}
																																																						}
																																																						else
																																																						{
																																																							if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_two)
																																																							{
																																																								if (Cf.GUIDE_STEP_IDX == 1)
																																																								{
																																																									// Like Step_twenty_six, this reports with 99 as the
																																																									// last SendHttp argument and starts nothing else.
																																																									RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_two), 99);
																																																									Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_two);
																																																								}
																																																								else
																																																								{
																																																									if (Cf.GUIDE_STEP_IDX == 2)
																																																									{
																																																									}
																																																								}
																																																							}
																																																							else
																																																							{
																																																								// Alert step of the forty block, using Lang entry
																																																								// 56.
																																																								if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_three)
																																																								{
																																																									if (Cf.GUIDE_STEP_IDX == 1)
																																																									{
																																																										RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_three), 0);
																																																										Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_three);
																																																										UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 56), 300, delegate
																																																										{
																																																											if (UI.instance.uMain != null && UI.instance.uMain.uHomeInfo != null)
																																																											{
																																																												UI.instance.uMain.uHomeInfo.UpdateLeftIconMask();
																																																											}
																																																										}, null, 1, false, true);
																																																									}
																																																									else
																																																									{
																																																										if (Cf.GUIDE_STEP_IDX == 2)
																																																										{
																																																										}
																																																									}
																																																								}
																																																								else
																																																								{
																																																									// Step_forty_four and forty_four_one are the fight
																																																									// pair of the next block.
																																																									if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_four)
																																																									{
																																																										if (Cf.GUIDE_STEP_IDX == 1)
																																																										{
																																																											RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_four), 0);
																																																											Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_four);
																																																											World.instance.StartFight();
																																																										}
																																																										else
																																																										{
																																																											if (Cf.GUIDE_STEP_IDX == 2)
																																																											{
																																																											}
																																																										}
																																																									}
																																																									else
																																																									{
																																																										if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_four_one)
																																																										{
																																																											if (Cf.GUIDE_STEP_IDX == 1)
																																																											{
																																																												RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_four_one), 0);
																																																												Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_four_one);
																																																												World.instance.StartFight();
																																																											}
																																																											else
																																																											{
																																																												if (Cf.GUIDE_STEP_IDX == 2)
																																																												{
																																																												}
																																																											}
																																																										}
																																																										else
																																																										{
																																																											// Switch step of the forty_four block.
																																																											if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_five)
																																																											{
																																																												if (Cf.GUIDE_STEP_IDX == 1)
																																																												{
																																																													RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_five), 0);
																																																													Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_five);
																																																													World.instance.policyCenterWe.CallGuidFunc();
																																																													if (World.instance != null)
																																																													{
																																																														if (World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null)
																																																														{
																																																															World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																																																														}
																																																														if (World.instance.policyCenterEnemy != null)
																																																														{
																																																															World.instance.policyCenterEnemy.franticTicking = true;
																																																														}
																																																														Dt.inst.timedSkillIsRunning = true;
																																																													}
																																																												}
																																																												else
																																																												{
																																																													if (Cf.GUIDE_STEP_IDX == 2)
																																																													{
																																																													}
																																																												}
																																																											}
																																																											else
																																																											{
																																																												if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_six)
																																																												{
																																																													if (Cf.GUIDE_STEP_IDX == 1)
																																																													{
																																																														// Like Step_twenty_six, this reports with 99 as the
																																																														// last SendHttp argument and starts nothing else.
																																																														RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_six), 99);
																																																														Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_six);
																																																													}
																																																													else
																																																													{
																																																														if (Cf.GUIDE_STEP_IDX == 2)
																																																														{
																																																														}
																																																													}
																																																												}
																																																												else
																																																												{
																																																													// Alert step of the forty_four block, using Lang
																																																													// entry 57, the last alert in this method.
																																																													if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_seven)
																																																													{
																																																														if (Cf.GUIDE_STEP_IDX == 1)
																																																														{
																																																															RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_seven), 0);
																																																															Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_seven);
																																																															UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 57), 300, delegate
																																																															{
																																																																if (UI.instance.uMain != null && UI.instance.uMain.uHomeInfo != null)
																																																																{
																																																																	UI.instance.uMain.uHomeInfo.UpdateLeftIconMask();
																																																																}
																																																															}, null, 1, false, true);
																																																														}
																																																														else
																																																														{
																																																															if (Cf.GUIDE_STEP_IDX == 2)
																																																															{
																																																															}
																																																														}
																																																													}
																																																													else
																																																													{
																																																														// Step_forty_eight and forty_eight_one are the fight
																																																														// pair of the last block, which ends without an
																																																														// alert.
																																																														if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_eight)
																																																														{
																																																															if (Cf.GUIDE_STEP_IDX == 1)
																																																															{
																																																																RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_eight), 0);
																																																																Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_eight);
																																																																World.instance.StartFight();
																																																															}
																																																															else
																																																															{
																																																																if (Cf.GUIDE_STEP_IDX == 2)
																																																																{
																																																																}
																																																															}
																																																														}
																																																														else
																																																														{
																																																															if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_eight_one)
																																																															{
																																																																if (Cf.GUIDE_STEP_IDX == 1)
																																																																{
																																																																	RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_eight_one), 0);
																																																																	Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_eight_one);
																																																																	World.instance.StartFight();
																																																																}
																																																																else
																																																																{
																																																																	if (Cf.GUIDE_STEP_IDX == 2)
																																																																	{
																																																																	}
																																																																}
																																																															}
																																																															else
																																																															{
																																																																// Switch step of the last block.
																																																																if (Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_nine)
																																																																{
																																																																	if (Cf.GUIDE_STEP_IDX == 1)
																																																																	{
																																																																		RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_nine), 0);
																																																																		Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_nine);
																																																																		World.instance.policyCenterWe.CallGuidFunc();
																																																																		if (World.instance != null)
																																																																		{
																																																																			if (World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null)
																																																																			{
																																																																				World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																																																																			}
																																																																			if (World.instance.policyCenterEnemy != null)
																																																																			{
																																																																				World.instance.policyCenterEnemy.franticTicking = true;
																																																																			}
																																																																			Dt.inst.timedSkillIsRunning = true;
																																																																		}
																																																																	}
																																																																	else
																																																																	{
																																																																		if (Cf.GUIDE_STEP_IDX == 2)
																																																																		{
																																																																		}
																																																																	}
																																																																}
																																																																else
																																																																{
																																																																	// Step_fifty is the last step compared. Any other
																																																																	// GUIDE_STEP value, Step_defined included, falls
																																																																	// through every check to the return below.
																																																																	if (Cf.GUIDE_STEP == Cf.GuideStep.Step_fifty)
																																																																	{
																																																																		if (Cf.GUIDE_STEP_IDX == 1)
																																																																		{
																																																																			// Like Step_twenty_six, this reports with 99 as the
																																																																			// last SendHttp argument and starts nothing else.
																																																																			RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_fifty), 99);
																																																																			Cf.RemoveGuideInfo(Cf.GuideStep.Step_fifty);
																																																																		}
																																																																		else
																																																																		{
																																																																			if (Cf.GUIDE_STEP_IDX == 2)
																																																																			{
																																																																			}
																																																																		}
																																																																	}
																																																																}
																																																															}
																																																														}
																																																													}
																																																												}
																																																											}
																																																										}
																																																									}
																																																								}
																																																							}
																																																						}
																																																					}
																																																				}
																																																			}
																																																		}
																																																	}
																																																}
																																															}
																																														}
																																													}
																																												}
																																											}
																																										}
																																									}
																																								}
																																							}
																																						}
																																					}
																																				}
																																			}
																																		}
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// Without this return an empty queue would fall through to sceneList[0] below.
				return;
			}
			// This point is reached only when sceneList has at least one entry, because the empty
			// case returns above. sceneList[0] on an empty List would throw
			// ArgumentOutOfRangeException.
			UGuide.Scene scene = this.sceneList[0];
			// The scene is moved to the front of sceneFinList and removed from sceneList before
			// Process runs. If Process leads back into NextScene, this scene is no longer at the
			// head of the queue and the next one is taken instead of replaying it. sceneFinList
			// therefore holds played scenes newest first.
			this.sceneFinList.Insert(0, scene);
			this.sceneList.RemoveAt(0);
			// Process runs with the scene already moved to sceneFinList. If it throws, the
			// exception leaves this method before the flags are cleared, and the scene is not put
			// back into sceneList.
			scene.Process();
			// The animation flags are cleared only after Process. Process therefore still sees the
			// values they had when the scene was queued, and the copy kept in sceneFinList has
			// them all false afterwards.
			scene.showLeftAn = false;
			scene.showRightAn = false;
			scene.showOtherAn = false;
		}
	}
}
