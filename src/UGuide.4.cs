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
			UtilG.Log("sceneList.Count=========================================="+this.sceneList.Count);
			UtilG.Log("Cf.GUIDE_STEP==========================================="+Cf.GUIDE_STEP+"----------------"+UtilG.Int(Cf.GUIDE_STEP));
			UtilG.Log("Cf.GUIDE_STEP_IDX==========================================="+Cf.GUIDE_STEP_IDX);
			// Most finished steps follow the same order. First the step is reported to the server
			// with "&a=" plus its integer value, so a step whose integer is N is sent as "&a=N".
			// Then its info is removed with Cf.RemoveGuideInfo. Finally GUIDE_STEP and
			// GUIDE_STEP_IDX are set to the next step. Some steps only report and leave the state
			// for other code to change.
			bool flag = this.sceneList.Count == 0;
			if (flag)
			{
				bool flag2 = Cf.GUIDE_STEP == Cf.GuideStep.Step_one;
				if (flag2)
				{
					bool flag3 = Cf.GUIDE_STEP_IDX == 1;
					if (flag3)
					{
						// IDX is moved to 2 before the house click starts. A call that arrives
						// while the click is still running takes the IDX 2 branch and does not
						// click again.
						Cf.GUIDE_STEP_IDX = 2;
						GuideManager.ShelterGuide();
						// The callback runs after the click on the Mined house. It gives every
						// house the same fixed rotation.
						EHomeScene.instance.ClickGuideHouse(Cf.BuildEnum.Mined, true, false, delegate
						{
							foreach (KeyValuePair<Cf.BuildEnum, EHomeAIHouse> keyValuePair in EHomeScene.instance.mBuildDic)
							{
								// Houses whose entry, model or container transform is missing are
								// skipped, so a map with houses not yet built or loaded does not
								// throw here.
								bool flag4 = keyValuePair.Value != null && keyValuePair.Value.mModelTf != null && keyValuePair.Value.cont.tf != null;
								if (flag4)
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
						bool flag5 = Cf.GUIDE_STEP_IDX == 2;
						if (flag5)
						{
							// IDX is not changed here. Every call at sub-step 2 re-runs this
							// forced guide until other code moves IDX to 3.
							GuideManager.DoCompulsionGuide(EHomeScene.instance, UI.instance.uMain);
						}
						else
						{
							bool flag6 = Cf.GUIDE_STEP_IDX == 3;
							if (flag6)
							{
								// Step_one is complete. The report is sent and its info removed
								// before GUIDE_STEP is replaced with Step_one_one.
								RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_one), 0);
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
					bool flag7 = Cf.GUIDE_STEP == Cf.GuideStep.Step_one_one;
					if (flag7)
					{
						bool flag8 = Cf.GUIDE_STEP_IDX == 1;
						if (flag8)
						{
							// As in Step_one, IDX is advanced before the Summon house click, so a
							// repeated call does not click twice.
							Cf.GUIDE_STEP_IDX = 2;
							GuideManager.ShelterGuide();
							EHomeScene.instance.ClickGuideHouse(Cf.BuildEnum.Summon, true, false, null);
						}
						else
						{
							bool flag9 = Cf.GUIDE_STEP_IDX == 2;
							if (flag9)
							{
								// IDX becomes 3 before the initial view is refreshed. This step
								// has no branch for sub-step 3, so calls at 3 do nothing until IDX
								// is moved to 4 elsewhere.
								Cf.GUIDE_STEP_IDX = 3;
								UI.instance.uMain.UpdateInitial(true);
							}
							else
							{
								// Only sub-step 4 is handled past this point. It moves to 5 and
								// runs nothing else.
								bool flag10 = Cf.GUIDE_STEP_IDX == 4;
								if (flag10)
								{
									Cf.GUIDE_STEP_IDX = 5;
								}
							}
						}
					}
					else
					{
						bool flag11 = Cf.GUIDE_STEP == Cf.GuideStep.Step_one_two;
						if (flag11)
						{
							bool flag12 = Cf.GUIDE_STEP_IDX == 1;
							if (flag12)
							{
								// Step_one_two handles only sub-steps 1 and 4. Calls at 2 or 3 do
								// nothing.
								Cf.GUIDE_STEP_IDX = 2;
								UI.instance.uMain.UpdateInitial(true);
							}
							else
							{
								bool flag13 = Cf.GUIDE_STEP_IDX == 4;
								if (flag13)
								{
									Cf.GUIDE_STEP_IDX = 5;
								}
							}
						}
						else
						{
							bool flag14 = Cf.GUIDE_STEP == Cf.GuideStep.Step_two;
							if (flag14)
							{
								bool flag15 = Cf.GUIDE_STEP_IDX == 1;
								if (flag15)
								{
									// Step_two ends and Step_four_one begins in the same call.
									// Step_four_one has no action for sub-step 1, so the Transport
									// house click made here is its first visible action.
									RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_two), 0);
									Cf.RemoveGuideInfo(Cf.GuideStep.Step_two);
									Cf.GUIDE_STEP = Cf.GuideStep.Step_four_one;
									Cf.GUIDE_STEP_IDX = 1;
									GuideManager.ShelterGuide();
									EHomeScene.instance.ClickGuideHouse(Cf.BuildEnum.Transport, true, false, null);
								}
							}
							else
							{
								bool flag16 = Cf.GUIDE_STEP == Cf.GuideStep.Step_four_one;
								if (flag16)
								{
									bool flag17 = Cf.GUIDE_STEP_IDX == 1;
									if (flag17)
									{
									}
									else
									{
										bool flag18 = Cf.GUIDE_STEP_IDX == 2;
										if (flag18)
										{
											UI.instance.uMain.UpdateInitial(true);
											// The prompt text is entry 50 of group 4 in the Lang
											// table. The forced guide on the home menu starts only
											// from the alert callback, so the tutorial waits on
											// the alert. This alert passes 500, where the later
											// step alerts pass 300.
											UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 50, new object[0]), 500, delegate
											{
												GuideManager.DoCompulsionGuide(UI.instance.uMain.uHomeMenu, UI.instance.uMain);
											}, null, 1, false, true);
										}
										else
										{
											bool flag19 = Cf.GUIDE_STEP_IDX == 5;
											if (flag19)
											{
												// IDX stays 5 after the fight starts. A second call
												// at 5 starts the fight again unless other code has
												// already moved IDX on.
												World.instance.StartFight();
											}
											else
											{
												bool flag20 = Cf.GUIDE_STEP_IDX == 6;
												if (flag20)
												{
													GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
												}
												else
												{
													bool flag21 = Cf.GUIDE_STEP_IDX == 7;
													if (flag21)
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
														bool flag22 = World.instance != null;
														if (flag22)
														{
															bool flag23 = World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null;
															if (flag23)
															{
																World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
															}
															bool flag24 = World.instance.policyCenterEnemy != null;
															if (flag24)
															{
																World.instance.policyCenterEnemy.franticTicking = true;
															}
															Dt.inst.timedSkillIsRunning = true;
														}
													}
													else
													{
														bool flag25 = Cf.GUIDE_STEP_IDX == 8;
														if (flag25)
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
									bool flag26 = Cf.GUIDE_STEP == Cf.GuideStep.Step_three;
									if (flag26)
									{
										// Step_three has no action except moving sub-step 4 to 5.
										// Other sub-steps do nothing here.
										bool flag27 = Cf.GUIDE_STEP_IDX == 4;
										if (flag27)
										{
											Cf.GUIDE_STEP_IDX = 5;
										}
									}
									else
									{
										bool flag28 = Cf.GUIDE_STEP == Cf.GuideStep.Step_four;
										if (flag28)
										{
											bool flag29 = Cf.GUIDE_STEP_IDX == 1;
											if (flag29)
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
											bool flag30 = Cf.GUIDE_STEP == Cf.GuideStep.Step_five_one;
											if (flag30)
											{
												bool flag31 = Cf.GUIDE_STEP_IDX == 1;
												if (flag31)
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
													bool flag32 = Cf.GUIDE_STEP_IDX == 6;
													if (flag32)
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
												bool flag33 = Cf.GUIDE_STEP == Cf.GuideStep.Step_six_one;
												if (flag33)
												{
													bool flag34 = Cf.GUIDE_STEP_IDX == 4;
													if (flag34)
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
													bool flag35 = Cf.GUIDE_STEP == Cf.GuideStep.Step_five;
													if (flag35)
													{
													}
													else
													{
														bool flag38 = Cf.GUIDE_STEP == Cf.GuideStep.Step_nine;
														if (flag38)
														{
															// Sub-steps 4 and 5 run the same rune window guide.
															// Neither changes IDX here.
															bool flag39 = Cf.GUIDE_STEP_IDX == 4;
															if (flag39)
															{
																GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinRune, UI.instance.uMain);
															}
															else
															{
																bool flag40 = Cf.GUIDE_STEP_IDX == 5;
																if (flag40)
																{
																	GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinRune, UI.instance.uMain);
																}
																else
																{
																	bool flag41 = Cf.GUIDE_STEP_IDX == 6;
																	if (flag41)
																	{
																		// The pet, background and rune windows are closed
																		// and the initial view is refreshed before the step
																		// is reported.
																		UI.instance.uMain.RemoveWinPet();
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
															bool flag42 = Cf.GUIDE_STEP == Cf.GuideStep.Step_six;
															if (flag42)
															{
																bool flag43 = Cf.GUIDE_STEP_IDX == 1;
																if (flag43)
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
																	bool flag44 = Cf.GUIDE_STEP_IDX == 2;
																	if (flag44)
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
																		GuideManager.DoCompulsionGuide(UI.instance.uMain.uHomeMenu, UI.instance.uMain);
																	}
																}
															}
															else
															{
																bool flag45 = Cf.GUIDE_STEP == Cf.GuideStep.Step_eleven;
																if (flag45)
																{
																	// Step_eleven sub-steps. 1 and 2 only advance IDX.
																	// 3, 4 and 8 only log. 5, 6 and 7 re-run a forced
																	// guide on this object without changing IDX. 9
																	// finishes the step.
																	bool flag46 = Cf.GUIDE_STEP_IDX == 1;
																	if (flag46)
																	{
																		UtilG.Log("新手引导【11】结束-===============第1步执行完==============》》》》》");
																		Cf.GUIDE_STEP_IDX = 2;
																		UI.instance.uMain.UpdateGuide();
																	}
																	else
																	{
																		bool flag47 = Cf.GUIDE_STEP_IDX == 2;
																		if (flag47)
																		{
																			UtilG.Log("新手引导【11】结束-===============第2步执行完==============》》》》》");
																			Cf.GUIDE_STEP_IDX = 3;
																		}
																		else
																		{
																			bool flag48 = Cf.GUIDE_STEP_IDX == 3;
																			if (flag48)
																			{
																				UtilG.Log("新手引导【11】结束-===============第3步执行完==============》》》》》");
																			}
																			else
																			{
																				bool flag49 = Cf.GUIDE_STEP_IDX == 4;
																				if (flag49)
																				{
																					UtilG.Log("新手引导【11】结束-===============第4步执行完==============》》》》》");
																				}
																				else
																				{
																					bool flag50 = Cf.GUIDE_STEP_IDX == 5;
																					if (flag50)
																					{
																						UtilG.Log("新手引导【11】结束-===============第5步执行完==============》》》》》");
																						GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																					}
																					else
																					{
																						bool flag51 = Cf.GUIDE_STEP_IDX == 6;
																						if (flag51)
																						{
																							UtilG.Log("新手引导【11】结束-===============第6步执行完==============》》》》》");
																							GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																						}
																						else
																						{
																							bool flag52 = Cf.GUIDE_STEP_IDX == 7;
																							if (flag52)
																							{
																								UtilG.Log("新手引导【11】结束-===============第7步执行完==============》》》》》");
																								GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																							}
																							else
																							{
																								bool flag53 = Cf.GUIDE_STEP_IDX == 8;
																								if (flag53)
																								{
																									UtilG.Log("新手引导【11】结束-===============第8步执行完==============》》》》》");
																								}
																								else
																								{
																									bool flag54 = Cf.GUIDE_STEP_IDX == 9;
																									if (flag54)
																									{
																										UtilG.Log("新手引导【11】结束-===============第9步执行完==============》》》》》");
																										// The report is sent first. The camera then leaves
																										// the scene and the strength window is removed
																										// before the state moves to Step_seven at sub-step
																										// 1.
																										RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_eleven), 0);
																										Cf.RemoveGuideInfo(Cf.GuideStep.Step_eleven);
																										Cam.instance.MoveOutCameraScene(true);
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
																	bool flag55 = Cf.GUIDE_STEP == Cf.GuideStep.Step_seven;
																	if (flag55)
																	{
																		bool flag56 = Cf.GUIDE_STEP_IDX == 1;
																		if (flag56)
																		{
																			UI.instance.uMain.UpdateInitial(true);
																			// The task icon and info bar are added only if
																			// uHomeInfo exists. IDX still advances to 2 without
																			// them.
																			bool flag57 = UI.instance.uMain.uHomeInfo != null;
																			if (flag57)
																			{
																				UI.instance.uMain.uHomeInfo.AddTaskIcon(1, 1);
																				UI.instance.uMain.uHomeInfo.ShowTaskInfoBar(1, 1);
																			}
																			Cf.GUIDE_STEP_IDX = 2;
																			UI.instance.uMain.UpdateGuide();
																		}
																		else
																		{
																			bool flag58 = Cf.GUIDE_STEP_IDX == 2;
																			if (flag58)
																			{
																				// IDX stays 2, so each call repeats the forced guide
																				// on the home info panel.
																				GuideManager.DoCompulsionGuide(UI.instance.uMain.uHomeInfo, UI.instance.uMain);
																			}
																		}
																	}
																	else
																	{
																		bool flag59 = Cf.GUIDE_STEP == Cf.GuideStep.Step_ten;
																		if (flag59)
																		{
																			bool flag60 = Cf.GUIDE_STEP_IDX == 1;
																			if (flag60)
																			{
																				// This enables the guide fight switches. IDX then
																				// moves to 2 whatever the null checks find.
																				World.instance.policyCenterWe.CallGuidFunc();
																				bool flag61 = World.instance != null;
																				if (flag61)
																				{
																					bool flag62 = World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null;
																					if (flag62)
																					{
																						World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																					}
																					bool flag63 = World.instance.policyCenterEnemy != null;
																					if (flag63)
																					{
																						World.instance.policyCenterEnemy.franticTicking = true;
																					}
																					Dt.inst.timedSkillIsRunning = true;
																				}
																				Cf.GUIDE_STEP_IDX = 2;
																			}
																			else
																			{
																				bool flag64 = Cf.GUIDE_STEP_IDX == 2;
																				if (flag64)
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
																			bool flag65 = Cf.GUIDE_STEP == Cf.GuideStep.Step_twelve_one;
																			if (flag65)
																			{
																				UtilG.Log("新手引导【"+Cf.GuideStep.Step_three+"】结束-===============第"+Cf.GUIDE_STEP_IDX+"步执行完==============》》》》》");
																				bool flag67 = Cf.GUIDE_STEP_IDX == 2;
																				if (flag67)
																				{
																					GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinPet, UI.instance.uMain);
																				}
																				else
																				{
																					bool flag68 = Cf.GUIDE_STEP_IDX == 3;
																					if (flag68)
																					{
																						GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinRune, UI.instance.uMain);
																					}
																					else
																					{
																						bool flag69 = Cf.GUIDE_STEP_IDX == 5;
																						if (flag69)
																						{
																							// IDX is set to 6 before the rune window guide
																							// starts. The next call takes the RuneInfo branch.
																							Cf.GUIDE_STEP_IDX = 6;
																							GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinRune, UI.instance.uMain);
																						}
																						else
																						{
																							bool flag70 = Cf.GUIDE_STEP_IDX == 6;
																							if (flag70)
																							{
																								// IDX moves to 7 only from the RuneInfo callback. If
																								// uWinPet is null nothing happens and IDX stays 6.
																								bool flag71 = UI.instance.uMain.uWinPet != null;
																								if (flag71)
																								{
																									UI.instance.uMain.uWinPet.RuneInfo(delegate
																									{
																										Cf.GUIDE_STEP_IDX = 7;
																										UI.instance.uMain.UpdateGuide();
																									});
																								}
																							}
																							else
																							{
																								bool flag72 = Cf.GUIDE_STEP_IDX == 7;
																								if (flag72)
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
																									bool flag73 = Cf.GUIDE_STEP_IDX == 11;
																									if (flag73)
																									{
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
																				bool flag74 = Cf.GUIDE_STEP == Cf.GuideStep.Step_sixteen;
																				if (flag74)
																				{
																					bool flag75 = Cf.GUIDE_STEP_IDX == 1;
																					if (flag75)
																					{
																						// Steps sixteen, eight and eight_two each point a
																						// forced guide at the fight result window at
																						// sub-step 1, without changing IDX.
																						GuideManager.DoCompulsionGuide(UI.instance.uMain.uFightResult, UI.instance.uMain);
																					}
																				}
																				else
																				{
																					bool flag76 = Cf.GUIDE_STEP == Cf.GuideStep.Step_eight;
																					if (flag76)
																					{
																						bool flag77 = Cf.GUIDE_STEP_IDX == 1;
																						if (flag77)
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
																						bool flag78 = Cf.IsHaveGuide(Cf.GuideStep.Step_eight_one) && Cf.GUIDE_STEP == Cf.GuideStep.Step_eight_one;
																						if (flag78)
																						{
																							bool flag79 = Cf.GUIDE_STEP_IDX == 1;
																							if (flag79)
																							{
																								GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																							}
																							else
																							{
																								bool flag80 = Cf.GUIDE_STEP_IDX == 2;
																								if (flag80)
																								{
																									// Step_eight_one is reported at sub-step 2.
																									// GUIDE_STEP and IDX are left unchanged.
																									RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_eight_one), 0);
																									Cf.RemoveGuideInfo(Cf.GuideStep.Step_eight_one);
																								}
																							}
																						}
																						else
																						{
																							bool flag81 = Cf.GUIDE_STEP == Cf.GuideStep.Step_eight_two;
																							if (flag81)
																							{
																								bool flag82 = Cf.GUIDE_STEP_IDX == 1;
																								if (flag82)
																								{
																									GuideManager.DoCompulsionGuide(UI.instance.uMain.uFightResult, UI.instance.uMain);
																								}
																							}
																							else
																							{
																								bool flag83 = Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen;
																								if (flag83)
																								{
																									UtilG.Log("新手引导【17】结束-=============================》》》》》");
																									bool flag84 = Cf.GUIDE_STEP_IDX == 1;
																									if (flag84)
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
																										bool flag85 = Cf.GUIDE_STEP_IDX == 2;
																										if (flag85)
																										{
																											UtilG.Log("新手引导【17】结束-===============第2步执行完==============》》》》》");
																											GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																										}
																										else
																										{
																											bool flag86 = Cf.GUIDE_STEP_IDX == 3;
																											if (flag86)
																											{
																												// Sub-step 3 only logs, and sub-step 4 has no
																												// branch. The step is reported only at sub-step 5.
																												UtilG.Log("新手引导【17】结束-===============第3步执行完==============》》》》》");
																											}
																											else
																											{
																												bool flag87 = Cf.GUIDE_STEP_IDX == 5;
																												if (flag87)
																												{
																													UtilG.Log("新手引导【17】结束-===============第4步执行完==============》》》》》");
																													RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_seventeen), 0);
																													Cf.RemoveGuideInfo(Cf.GuideStep.Step_seventeen);
																												}
																											}
																										}
																									}
																								}
																								else
																								{
																									bool flag88 = Cf.GUIDE_STEP == Cf.GuideStep.Step_eighteen;
																									if (flag88)
																									{
																										UtilG.Log("新手引导【18】结束-=============================》》》》》");
																										// Step_eighteen handles only sub-step 3, and only
																										// reports it.
																										bool flag89 = Cf.GUIDE_STEP_IDX == 3;
																										if (flag89)
																										{
																											UtilG.Log("新手引导【18】结束-===============第1步执行完==============》》》》》");
																											RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_eighteen), 0);
																											Cf.RemoveGuideInfo(Cf.GuideStep.Step_eighteen);
																										}
																									}
																									else
																									{
																										bool flag90 = Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen_one;
																										if (flag90)
																										{
																											bool flag91 = Cf.GUIDE_STEP_IDX == 2;
																											if (flag91)
																											{
																												// Step_seventeen_one. Sub-step 2 guides the home
																												// menu. Sub-steps 3 to 5 re-run a guide on this
																												// object without changing IDX. Sub-step 6 finishes
																												// the step.
																												GuideManager.DoCompulsionGuide(UI.instance.uMain.uHomeMenu, UI.instance.uMain);
																											}
																											else
																											{
																												bool flag92 = Cf.GUIDE_STEP_IDX == 3;
																												if (flag92)
																												{
																													GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																												}
																												else
																												{
																													bool flag93 = Cf.GUIDE_STEP_IDX == 4;
																													if (flag93)
																													{
																														GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																													}
																													else
																													{
																														bool flag94 = Cf.GUIDE_STEP_IDX == 5;
																														if (flag94)
																														{
																															GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																														}
																														else
																														{
																															bool flag95 = Cf.GUIDE_STEP_IDX == 6;
																															if (flag95)
																															{
																																// Step_seventeen_one completes into
																																// Step_seventeen_two at sub-step 2. The forced guide
																																// moves straight to the pet resolve window.
																																RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_seventeen_one), 0);
																																Cf.RemoveGuideInfo(Cf.GuideStep.Step_seventeen_one);
																																Cf.GUIDE_STEP = Cf.GuideStep.Step_seventeen_two;
																																Cf.GUIDE_STEP_IDX = 2;
																																GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinPetResolve, UI.instance.uMain);
																															}
																														}
																													}
																												}
																											}
																										}
																										else
																										{
																											bool flag96 = Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen_two;
																											if (flag96)
																											{
																												bool flag97 = Cf.GUIDE_STEP_IDX == 2;
																												if (flag97)
																												{
																													// IDX is advanced before each guide, so sub-steps 2
																													// and 3 each run once per call and lead on to 4.
																													Cf.GUIDE_STEP_IDX = 3;
																													GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																												}
																												else
																												{
																													bool flag98 = Cf.GUIDE_STEP_IDX == 3;
																													if (flag98)
																													{
																														Cf.GUIDE_STEP_IDX = 4;
																														GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																													}
																													else
																													{
																														bool flag99 = Cf.GUIDE_STEP_IDX == 4;
																														if (flag99)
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
																												bool flag100 = Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen_three;
																												if (flag100)
																												{
																													bool flag101 = Cf.GUIDE_STEP_IDX == 1;
																													if (flag101)
																													{
																													}
																													else
																													{
																														bool flag102 = Cf.GUIDE_STEP_IDX == 2;
																														if (flag102)
																														{
																															// Step_seventeen_three follows the same sub-step
																															// pattern as Step_seventeen_one. It reports at 6
																															// without moving to another step.
																															GuideManager.DoCompulsionGuide(UI.instance.uMain.uHomeMenu, UI.instance.uMain);
																														}
																														else
																														{
																															bool flag103 = Cf.GUIDE_STEP_IDX == 3;
																															if (flag103)
																															{
																																GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																															}
																															else
																															{
																																bool flag104 = Cf.GUIDE_STEP_IDX == 4;
																																if (flag104)
																																{
																																	GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																																}
																																else
																																{
																																	bool flag105 = Cf.GUIDE_STEP_IDX == 5;
																																	if (flag105)
																																	{
																																		GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
																																	}
																																	else
																																	{
																																		bool flag106 = Cf.GUIDE_STEP_IDX == 6;
																																		if (flag106)
																																		{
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
																													bool flag107 = Cf.GUIDE_STEP == Cf.GuideStep.Step_nineteen;
																													if (flag107)
																													{
																														UtilG.Log("新手引导【19】结束-=============================》》》》》");
																														bool flag108 = Cf.GUIDE_STEP_IDX == 2;
																														if (flag108)
																														{
																															UtilG.Log("新手引导【19】结束-===============第1步执行完==============》》》》》");
																															// IDX becomes 3 before the world map guide starts.
																															// The next call reports Step_nineteen.
																															Cf.GUIDE_STEP_IDX = 3;
																															GuideManager.DoCompulsionGuide(UI.instance.uMain.uWorldMap, UI.instance.uMain);
																														}
																														else
																														{
																															bool flag109 = Cf.GUIDE_STEP_IDX == 3;
																															if (flag109)
																															{
																																UtilG.Log("新手引导【19】结束-===============第2步执行完==============》》》》》");
																																RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_nineteen), 0);
																																Cf.RemoveGuideInfo(Cf.GuideStep.Step_nineteen);
																															}
																														}
																													}
																													else
																													{
																														bool flag110 = Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty;
																														if (flag110)
																														{
																															UtilG.Log("新手引导【16】结束-=============================》》》》》");
																															bool flag111 = Cf.GUIDE_STEP_IDX == 1;
																															if (flag111)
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
																																bool flag112 = Cf.GUIDE_STEP_IDX == 4;
																																if (flag112)
																																{
																																	UtilG.Log("新手引导【20】结束-===============第2步执行完==============》》》》》");
																																	// IDX stays 4 until other code moves it to 5, where
																																	// Step_twenty is reported.
																																	GuideManager.DoCompulsionGuide(UI.instance.uMain.uWinTavern, UI.instance.uMain);
																																}
																																else
																																{
																																	bool flag113 = Cf.GUIDE_STEP_IDX == 5;
																																	if (flag113)
																																	{
																																		UtilG.Log("新手引导【20】结束-===============第3步执行完==============》》》》》");
																																		RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twenty), 0);
																																		Cf.RemoveGuideInfo(Cf.GuideStep.Step_twenty);
																																	}
																																}
																															}
																														}
																														else
																														{
																															bool flag114 = Cf.GUIDE_STEP == Cf.GuideStep.Step_thirteen;
																															if (flag114)
																															{
																																bool flag115 = Cf.GUIDE_STEP_IDX == 1;
																																if (flag115)
																																{
																																	// The report is sent and the info removed before the
																																	// alert is shown. Completion is recorded whether or
																																	// not the alert is answered. The same order is used
																																	// by the other alert steps below, which use Lang
																																	// group 4 entries 52 to 57.
																																	RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirteen), 0);
																																	Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirteen);
																																	UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 51, new object[0]), 300, delegate
																																	{
																																		// The alert callback refreshes the left icon mask
																																		// only when both uMain and uHomeInfo are present.
																																		bool flag116 = UI.instance.uMain != null && UI.instance.uMain.uHomeInfo != null;
																																		if (flag116)
																																		{
																																			UI.instance.uMain.uHomeInfo.UpdateLeftIconMask();
																																		}
																																	}, null, 1, false, true);
																																}
																															}
																															else
																															{
																																bool flag117 = Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_four;
																																if (flag117)
																																{
																																	bool flag118 = Cf.GUIDE_STEP_IDX == 1;
																																	if (flag118)
																																	{
																																		// The fight starts and IDX moves to 2. No report is
																																		// sent for Step_twenty_four here.
																																		World.instance.StartFight();
																																		Cf.GUIDE_STEP_IDX = 2;
																																	}
																																}
																																else
																																{
																																	bool flag119 = Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_four_one;
																																	if (flag119)
																																	{
																																		bool flag120 = Cf.GUIDE_STEP_IDX == 1;
																																		if (flag120)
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
																																		bool flag121 = Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_five;
																																		if (flag121)
																																		{
																																			bool flag122 = Cf.GUIDE_STEP_IDX == 1;
																																			if (flag122)
																																			{
																																				// The step is reported before the guide fight
																																				// switches are enabled. The same order is repeated
																																				// for the later steps that call CallGuidFunc.
																																				RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twenty_five), 0);
																																				Cf.RemoveGuideInfo(Cf.GuideStep.Step_twenty_five);
																																				World.instance.policyCenterWe.CallGuidFunc();
																																				bool flag123 = World.instance != null;
																																				if (flag123)
																																				{
																																					bool flag124 = World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null;
																																					if (flag124)
																																					{
																																						World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																																					}
																																					bool flag125 = World.instance.policyCenterEnemy != null;
																																					if (flag125)
																																					{
																																						World.instance.policyCenterEnemy.franticTicking = true;
																																					}
																																					Dt.inst.timedSkillIsRunning = true;
																																				}
																																			}
																																		}
																																		else
																																		{
																																			bool flag126 = Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_six;
																																			if (flag126)
																																			{
																																				bool flag127 = Cf.GUIDE_STEP_IDX == 1;
																																				if (flag127)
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
																																					bool flag128 = Cf.GUIDE_STEP_IDX == 2;
																																					if (flag128)
																																					{
																																					}
																																				}
																																			}
																																			else
																																			{
																																				bool flag129 = Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_seven;
																																				if (flag129)
																																				{
																																					bool flag130 = Cf.GUIDE_STEP_IDX == 1;
																																					if (flag130)
																																					{
																																						RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twenty_seven), 0);
																																						Cf.RemoveGuideInfo(Cf.GuideStep.Step_twenty_seven);
																																						UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 52, new object[0]), 300, delegate
																																						{
																																							bool flag131 = UI.instance.uMain != null && UI.instance.uMain.uHomeInfo != null;
																																							if (flag131)
																																							{
																																								UI.instance.uMain.uHomeInfo.UpdateLeftIconMask();
																																							}
																																						}, null, 1, false, true);
																																					}
																																					else
																																					{
																																						bool flag132 = Cf.GUIDE_STEP_IDX == 2;
																																						if (flag132)
																																						{
																																						}
																																					}
																																				}
																																				else
																																				{
																																					bool flag133 = Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_eight;
																																					if (flag133)
																																					{
																																						bool flag134 = Cf.GUIDE_STEP_IDX == 1;
																																						if (flag134)
																																						{
																																							RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twenty_eight), 0);
																																							Cf.RemoveGuideInfo(Cf.GuideStep.Step_twenty_eight);
																																							World.instance.StartFight();
																																						}
																																					}
																																					else
																																					{
																																						bool flag135 = Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_eight_one;
																																						if (flag135)
																																						{
																																							bool flag136 = Cf.GUIDE_STEP_IDX == 1;
																																							if (flag136)
																																							{
																																								RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twenty_eight_one), 0);
																																								Cf.RemoveGuideInfo(Cf.GuideStep.Step_twenty_eight_one);
																																								World.instance.StartFight();
																																							}
																																						}
																																						else
																																						{
																																							bool flag137 = Cf.GUIDE_STEP == Cf.GuideStep.Step_twenty_nine;
																																							if (flag137)
																																							{
																																								bool flag138 = Cf.GUIDE_STEP_IDX == 1;
																																								if (flag138)
																																								{
																																									RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_twenty_nine), 0);
																																									Cf.RemoveGuideInfo(Cf.GuideStep.Step_twenty_nine);
																																									World.instance.policyCenterWe.CallGuidFunc();
																																									bool flag139 = World.instance != null;
																																									if (flag139)
																																									{
																																										bool flag140 = World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null;
																																										if (flag140)
																																										{
																																											World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																																										}
																																										bool flag141 = World.instance.policyCenterEnemy != null;
																																										if (flag141)
																																										{
																																											World.instance.policyCenterEnemy.franticTicking = true;
																																										}
																																										Dt.inst.timedSkillIsRunning = true;
																																									}
																																								}
																																								else
																																								{
																																									bool flag142 = Cf.GUIDE_STEP_IDX == 2;
																																									if (flag142)
																																									{
																																									}
																																								}
																																							}
																																							else
																																							{
																																								bool flag143 = Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty;
																																								if (flag143)
																																								{
																																									bool flag144 = Cf.GUIDE_STEP_IDX == 1;
																																									if (flag144)
																																									{
																																										// Like Step_twenty_six, this reports with 99 as the
																																										// last SendHttp argument and starts nothing else.
																																										RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty), 99);
																																										Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty);
																																									}
																																									else
																																									{
																																										bool flag145 = Cf.GUIDE_STEP_IDX == 2;
																																										if (flag145)
																																										{
																																										}
																																									}
																																								}
																																								else
																																								{
																																									bool flag146 = Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_one;
																																									if (flag146)
																																									{
																																										bool flag147 = Cf.GUIDE_STEP_IDX == 1;
																																										if (flag147)
																																										{
																																											RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_one), 0);
																																											Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_one);
																																											UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 53, new object[0]), 300, delegate
																																											{
																																												bool flag148 = UI.instance.uMain != null && UI.instance.uMain.uHomeInfo != null;
																																												if (flag148)
																																												{
																																													UI.instance.uMain.uHomeInfo.UpdateLeftIconMask();
																																												}
																																											}, null, 1, false, true);
																																										}
																																										else
																																										{
																																											bool flag149 = Cf.GUIDE_STEP_IDX == 2;
																																											if (flag149)
																																											{
																																											}
																																										}
																																									}
																																									else
																																									{
																																										bool flag150 = Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_two;
																																										if (flag150)
																																										{
																																											bool flag151 = Cf.GUIDE_STEP_IDX == 1;
																																											if (flag151)
																																											{
																																												RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_two), 0);
																																												Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_two);
																																												World.instance.StartFight();
																																											}
																																										}
																																										else
																																										{
																																											bool flag152 = Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_two_one;
																																											if (flag152)
																																											{
																																												bool flag153 = Cf.GUIDE_STEP_IDX == 1;
																																												if (flag153)
																																												{
																																													RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_two_one), 0);
																																													Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_two_one);
																																													World.instance.StartFight();
																																												}
																																											}
																																											else
																																											{
																																												bool flag154 = Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_three;
																																												if (flag154)
																																												{
																																													bool flag155 = Cf.GUIDE_STEP_IDX == 1;
																																													if (flag155)
																																													{
																																														RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_three), 0);
																																														Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_three);
																																														World.instance.policyCenterWe.CallGuidFunc();
																																														bool flag156 = World.instance != null;
																																														if (flag156)
																																														{
																																															bool flag157 = World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null;
																																															if (flag157)
																																															{
																																																World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																																															}
																																															bool flag158 = World.instance.policyCenterEnemy != null;
																																															if (flag158)
																																															{
																																																World.instance.policyCenterEnemy.franticTicking = true;
																																															}
																																															Dt.inst.timedSkillIsRunning = true;
																																														}
																																													}
																																													else
																																													{
																																														bool flag159 = Cf.GUIDE_STEP_IDX == 2;
																																														if (flag159)
																																														{
																																														}
																																													}
																																												}
																																												else
																																												{
																																													bool flag160 = Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_four;
																																													if (flag160)
																																													{
																																														bool flag161 = Cf.GUIDE_STEP_IDX == 1;
																																														if (flag161)
																																														{
																																															// Like Step_twenty_six, this reports with 99 as the
																																															// last SendHttp argument and starts nothing else.
																																															RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_four), 99);
																																															Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_four);
																																														}
																																														else
																																														{
																																															bool flag162 = Cf.GUIDE_STEP_IDX == 2;
																																															if (flag162)
																																															{
																																															}
																																														}
																																													}
																																													else
																																													{
																																														bool flag163 = Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_five;
																																														if (flag163)
																																														{
																																															bool flag164 = Cf.GUIDE_STEP_IDX == 1;
																																															if (flag164)
																																															{
																																																RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_five), 0);
																																																Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_five);
																																																UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 54, new object[0]), 300, delegate
																																																{
																																																	bool flag165 = UI.instance.uMain != null && UI.instance.uMain.uHomeInfo != null;
																																																	if (flag165)
																																																	{
																																																		UI.instance.uMain.uHomeInfo.UpdateLeftIconMask();
																																																	}
																																																}, null, 1, false, true);
																																															}
																																															else
																																															{
																																																bool flag166 = Cf.GUIDE_STEP_IDX == 2;
																																																if (flag166)
																																																{
																																																}
																																															}
																																														}
																																														else
																																														{
																																															bool flag167 = Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_six;
																																															if (flag167)
																																															{
																																																bool flag168 = Cf.GUIDE_STEP_IDX == 1;
																																																if (flag168)
																																																{
																																																	RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_six), 0);
																																																	Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_six);
																																																	World.instance.StartFight();
																																																}
																																															}
																																															else
																																															{
																																																bool flag169 = Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_six_one;
																																																if (flag169)
																																																{
																																																	bool flag170 = Cf.GUIDE_STEP_IDX == 1;
																																																	if (flag170)
																																																	{
																																																		RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_six_one), 0);
																																																		Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_six_one);
																																																		World.instance.StartFight();
																																																	}
																																																}
																																																else
																																																{
																																																	bool flag171 = Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_seven;
																																																	if (flag171)
																																																	{
																																																		bool flag172 = Cf.GUIDE_STEP_IDX == 1;
																																																		if (flag172)
																																																		{
																																																			RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_seven), 0);
																																																			Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_seven);
																																																			World.instance.policyCenterWe.CallGuidFunc();
																																																			bool flag173 = World.instance != null;
																																																			if (flag173)
																																																			{
																																																				bool flag174 = World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null;
																																																				if (flag174)
																																																				{
																																																					World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																																																				}
																																																				bool flag175 = World.instance.policyCenterEnemy != null;
																																																				if (flag175)
																																																				{
																																																					World.instance.policyCenterEnemy.franticTicking = true;
																																																				}
																																																				Dt.inst.timedSkillIsRunning = true;
																																																			}
																																																		}
																																																		else
																																																		{
																																																			bool flag176 = Cf.GUIDE_STEP_IDX == 2;
																																																			if (flag176)
																																																			{
																																																			}
																																																		}
																																																	}
																																																	else
																																																	{
																																																		bool flag177 = Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_eight;
																																																		if (flag177)
																																																		{
																																																			bool flag178 = Cf.GUIDE_STEP_IDX == 1;
																																																			if (flag178)
																																																			{
																																																				// Like Step_twenty_six, this reports with 99 as the
																																																				// last SendHttp argument and starts nothing else.
																																																				RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_eight), 99);
																																																				Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_eight);
																																																			}
																																																			else
																																																			{
																																																				bool flag179 = Cf.GUIDE_STEP_IDX == 2;
																																																				if (flag179)
																																																				{
																																																				}
																																																			}
																																																		}
																																																		else
																																																		{
																																																			bool flag180 = Cf.GUIDE_STEP == Cf.GuideStep.Step_thirty_nine;
																																																			if (flag180)
																																																			{
																																																				bool flag181 = Cf.GUIDE_STEP_IDX == 1;
																																																				if (flag181)
																																																				{
																																																					RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_thirty_nine), 0);
																																																					Cf.RemoveGuideInfo(Cf.GuideStep.Step_thirty_nine);
																																																					UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 55, new object[0]), 300, delegate
																																																					{
																																																						bool flag182 = UI.instance.uMain != null && UI.instance.uMain.uHomeInfo != null;
																																																						if (flag182)
																																																						{
																																																							UI.instance.uMain.uHomeInfo.UpdateLeftIconMask();
																																																						}
																																																					}, null, 1, false, true);
																																																				}
																																																				else
																																																				{
																																																					bool flag183 = Cf.GUIDE_STEP_IDX == 2;
																																																					if (flag183)
																																																					{
																																																					}
																																																				}
																																																			}
																																																			else
																																																			{
																																																				bool flag184 = Cf.GUIDE_STEP == Cf.GuideStep.Step_forty;
																																																				if (flag184)
																																																				{
																																																					bool flag185 = Cf.GUIDE_STEP_IDX == 1;
																																																					if (flag185)
																																																					{
																																																						RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty), 0);
																																																						Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty);
																																																						World.instance.StartFight();
																																																					}
																																																					else
																																																					{
																																																						bool flag186 = Cf.GUIDE_STEP_IDX == 2;
																																																						if (flag186)
																																																						{
																																																						}
																																																					}
																																																				}
																																																				else
																																																				{
																																																					bool flag187 = Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_one_one;
																																																					if (flag187)
																																																					{
																																																						bool flag188 = Cf.GUIDE_STEP_IDX == 1;
																																																						if (flag188)
																																																						{
																																																							RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_one_one), 0);
																																																							Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_one_one);
																																																							World.instance.StartFight();
																																																						}
																																																						else
																																																						{
																																																							bool flag189 = Cf.GUIDE_STEP_IDX == 2;
																																																							if (flag189)
																																																							{
																																																							}
																																																						}
																																																					}
																																																					else
																																																					{
																																																						bool flag190 = Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_one;
																																																						if (flag190)
																																																						{
																																																							bool flag191 = Cf.GUIDE_STEP_IDX == 1;
																																																							if (flag191)
																																																							{
																																																								RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_one), 0);
																																																								Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_one);
																																																								World.instance.policyCenterWe.CallGuidFunc();
																																																								bool flag192 = World.instance != null;
																																																								if (flag192)
																																																								{
																																																									bool flag193 = World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null;
																																																									if (flag193)
																																																									{
																																																										World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																																																									}
																																																									bool flag194 = World.instance.policyCenterEnemy != null;
																																																									if (flag194)
																																																									{
																																																										World.instance.policyCenterEnemy.franticTicking = true;
																																																									}
																																																									Dt.inst.timedSkillIsRunning = true;
																																																								}
																																																							}
																																																							else
																																																							{
																																																								bool flag195 = Cf.GUIDE_STEP_IDX == 2;
																																																								if (flag195)
																																																								{
																																																								}
																																																							}
																																																						}
																																																						else
																																																						{
																																																							bool flag196 = Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_two;
																																																							if (flag196)
																																																							{
																																																								bool flag197 = Cf.GUIDE_STEP_IDX == 1;
																																																								if (flag197)
																																																								{
																																																									// Like Step_twenty_six, this reports with 99 as the
																																																									// last SendHttp argument and starts nothing else.
																																																									RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_two), 99);
																																																									Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_two);
																																																								}
																																																								else
																																																								{
																																																									bool flag198 = Cf.GUIDE_STEP_IDX == 2;
																																																									if (flag198)
																																																									{
																																																									}
																																																								}
																																																							}
																																																							else
																																																							{
																																																								bool flag199 = Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_three;
																																																								if (flag199)
																																																								{
																																																									bool flag200 = Cf.GUIDE_STEP_IDX == 1;
																																																									if (flag200)
																																																									{
																																																										RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_three), 0);
																																																										Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_three);
																																																										UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 56, new object[0]), 300, delegate
																																																										{
																																																											bool flag201 = UI.instance.uMain != null && UI.instance.uMain.uHomeInfo != null;
																																																											if (flag201)
																																																											{
																																																												UI.instance.uMain.uHomeInfo.UpdateLeftIconMask();
																																																											}
																																																										}, null, 1, false, true);
																																																									}
																																																									else
																																																									{
																																																										bool flag202 = Cf.GUIDE_STEP_IDX == 2;
																																																										if (flag202)
																																																										{
																																																										}
																																																									}
																																																								}
																																																								else
																																																								{
																																																									bool flag203 = Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_four;
																																																									if (flag203)
																																																									{
																																																										bool flag204 = Cf.GUIDE_STEP_IDX == 1;
																																																										if (flag204)
																																																										{
																																																											RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_four), 0);
																																																											Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_four);
																																																											World.instance.StartFight();
																																																										}
																																																										else
																																																										{
																																																											bool flag205 = Cf.GUIDE_STEP_IDX == 2;
																																																											if (flag205)
																																																											{
																																																											}
																																																										}
																																																									}
																																																									else
																																																									{
																																																										bool flag206 = Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_four_one;
																																																										if (flag206)
																																																										{
																																																											bool flag207 = Cf.GUIDE_STEP_IDX == 1;
																																																											if (flag207)
																																																											{
																																																												RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_four_one), 0);
																																																												Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_four_one);
																																																												World.instance.StartFight();
																																																											}
																																																											else
																																																											{
																																																												bool flag208 = Cf.GUIDE_STEP_IDX == 2;
																																																												if (flag208)
																																																												{
																																																												}
																																																											}
																																																										}
																																																										else
																																																										{
																																																											bool flag209 = Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_five;
																																																											if (flag209)
																																																											{
																																																												bool flag210 = Cf.GUIDE_STEP_IDX == 1;
																																																												if (flag210)
																																																												{
																																																													RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_five), 0);
																																																													Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_five);
																																																													World.instance.policyCenterWe.CallGuidFunc();
																																																													bool flag211 = World.instance != null;
																																																													if (flag211)
																																																													{
																																																														bool flag212 = World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null;
																																																														if (flag212)
																																																														{
																																																															World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																																																														}
																																																														bool flag213 = World.instance.policyCenterEnemy != null;
																																																														if (flag213)
																																																														{
																																																															World.instance.policyCenterEnemy.franticTicking = true;
																																																														}
																																																														Dt.inst.timedSkillIsRunning = true;
																																																													}
																																																												}
																																																												else
																																																												{
																																																													bool flag214 = Cf.GUIDE_STEP_IDX == 2;
																																																													if (flag214)
																																																													{
																																																													}
																																																												}
																																																											}
																																																											else
																																																											{
																																																												bool flag215 = Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_six;
																																																												if (flag215)
																																																												{
																																																													bool flag216 = Cf.GUIDE_STEP_IDX == 1;
																																																													if (flag216)
																																																													{
																																																														// Like Step_twenty_six, this reports with 99 as the
																																																														// last SendHttp argument and starts nothing else.
																																																														RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_six), 99);
																																																														Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_six);
																																																													}
																																																													else
																																																													{
																																																														bool flag217 = Cf.GUIDE_STEP_IDX == 2;
																																																														if (flag217)
																																																														{
																																																														}
																																																													}
																																																												}
																																																												else
																																																												{
																																																													bool flag218 = Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_seven;
																																																													if (flag218)
																																																													{
																																																														bool flag219 = Cf.GUIDE_STEP_IDX == 1;
																																																														if (flag219)
																																																														{
																																																															RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_seven), 0);
																																																															Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_seven);
																																																															UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(4, 57, new object[0]), 300, delegate
																																																															{
																																																																bool flag220 = UI.instance.uMain != null && UI.instance.uMain.uHomeInfo != null;
																																																																if (flag220)
																																																																{
																																																																	UI.instance.uMain.uHomeInfo.UpdateLeftIconMask();
																																																																}
																																																															}, null, 1, false, true);
																																																														}
																																																														else
																																																														{
																																																															bool flag221 = Cf.GUIDE_STEP_IDX == 2;
																																																															if (flag221)
																																																															{
																																																															}
																																																														}
																																																													}
																																																													else
																																																													{
																																																														bool flag222 = Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_eight;
																																																														if (flag222)
																																																														{
																																																															bool flag223 = Cf.GUIDE_STEP_IDX == 1;
																																																															if (flag223)
																																																															{
																																																																RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_eight), 0);
																																																																Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_eight);
																																																																World.instance.StartFight();
																																																															}
																																																															else
																																																															{
																																																																bool flag224 = Cf.GUIDE_STEP_IDX == 2;
																																																																if (flag224)
																																																																{
																																																																}
																																																															}
																																																														}
																																																														else
																																																														{
																																																															bool flag225 = Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_eight_one;
																																																															if (flag225)
																																																															{
																																																																bool flag226 = Cf.GUIDE_STEP_IDX == 1;
																																																																if (flag226)
																																																																{
																																																																	RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_eight_one), 0);
																																																																	Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_eight_one);
																																																																	World.instance.StartFight();
																																																																}
																																																																else
																																																																{
																																																																	bool flag227 = Cf.GUIDE_STEP_IDX == 2;
																																																																	if (flag227)
																																																																	{
																																																																	}
																																																																}
																																																															}
																																																															else
																																																															{
																																																																bool flag228 = Cf.GUIDE_STEP == Cf.GuideStep.Step_forty_nine;
																																																																if (flag228)
																																																																{
																																																																	bool flag229 = Cf.GUIDE_STEP_IDX == 1;
																																																																	if (flag229)
																																																																	{
																																																																		RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_forty_nine), 0);
																																																																		Cf.RemoveGuideInfo(Cf.GuideStep.Step_forty_nine);
																																																																		World.instance.policyCenterWe.CallGuidFunc();
																																																																		bool flag230 = World.instance != null;
																																																																		if (flag230)
																																																																		{
																																																																			bool flag231 = World.instance.policyCenterWe != null && World.instance.policyCenterWe.policyCard != null && World.instance.policyCenterWe.policyCard.policyCardUser != null;
																																																																			if (flag231)
																																																																			{
																																																																				World.instance.policyCenterWe.policyCard.policyCardUser.enabledPowerGrow = true;
																																																																			}
																																																																			bool flag232 = World.instance.policyCenterEnemy != null;
																																																																			if (flag232)
																																																																			{
																																																																				World.instance.policyCenterEnemy.franticTicking = true;
																																																																			}
																																																																			Dt.inst.timedSkillIsRunning = true;
																																																																		}
																																																																	}
																																																																	else
																																																																	{
																																																																		bool flag233 = Cf.GUIDE_STEP_IDX == 2;
																																																																		if (flag233)
																																																																		{
																																																																		}
																																																																	}
																																																																}
																																																																else
																																																																{
																																																																	bool flag234 = Cf.GUIDE_STEP == Cf.GuideStep.Step_fifty;
																																																																	if (flag234)
																																																																	{
																																																																		bool flag235 = Cf.GUIDE_STEP_IDX == 1;
																																																																		if (flag235)
																																																																		{
																																																																			// Like Step_twenty_six, this reports with 99 as the
																																																																			// last SendHttp argument and starts nothing else.
																																																																			RgNetwork.SendHttp(this.mRt, "guide", "&a=" + UtilG.Int(Cf.GuideStep.Step_fifty), 99);
																																																																			Cf.RemoveGuideInfo(Cf.GuideStep.Step_fifty);
																																																																		}
																																																																		else
																																																																		{
																																																																			bool flag236 = Cf.GUIDE_STEP_IDX == 2;
																																																																			if (flag236)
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
