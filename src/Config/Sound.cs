/*
 * Tracks sounds without any audio output. Every play request creates an ESound with a zero-length
 * clip and records it in mPlayList. The account and home music are kept in fields so their volume
 * can be read and changed. PlayGuide lowers the home volume and runs both callbacks at once,
 * before it returns the sound.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 声音管理。没有音频设备：声音 (ESound) 只有音量与长度，背景音乐各占一个通道
/// </summary>
public class Sound
{
	public static readonly Sound instance = new Sound();

	private const float HOME_SMALL_VOLUME = 0.3f;

	public ESound mAccountESound;
	public ESound mHomeESound;
	//播放记录
	public List<ESound> mPlayList = new List<ESound>();

	private ESound Add(string _name)
	{
		return ESound.Create(null, _name);
	}

	public void Play(string _name)
	{
		Add(_name);
	}

	public void PlayAccount()
	{
		mAccountESound = Add("internalSound/Music/account");
	}

	public void RemoveAccount()
	{
		mAccountESound = null;
	}

	public void PlayHome()
	{
		mHomeESound = Add("internalSound/Music/home");
	}

	public bool HomeSoundIsSmall()
	{
		// True once PlayGuide has lowered the home music to 0.3, until AdjustHome restores it to
		// 1.
		return mHomeESound != null && mHomeESound.audioSource.volume < 1f;
	}

	public void AdjustHome()
	{
		if (mHomeESound != null)
		{
			mHomeESound.audioSource.volume = 1f;
		}
	}

	public void PlayVictory()
	{
		Add("internalSound/Music/victory");
	}

	public void RemoveVictory()
	{
	}

	public void RemoveFightResult()
	{
	}

	/// <summary>
	/// 播放引导配音：背景音乐调小，_onLoad 在声音就绪时调用，_onEnd 在播完时调用
	/// </summary>
	public ESound PlayGuide(string _name, MDele.MCallback _onLoad = null, System.Action<bool> _onEnd = null)
	{
		if (mHomeESound != null)
		{
			mHomeESound.audioSource.volume = HOME_SMALL_VOLUME;
		}
		ESound tSound = Add("internalSound/Guide/" + _name);
		if (_onLoad != null)
		{
			// Both callbacks run synchronously, so the caller sees _onEnd(true) before it receives
			// the returned ESound.
			_onLoad();
		}
		//空白占位声音长度为 0，立即播完
		if (_onEnd != null)
		{
			_onEnd(true);
		}
		return tSound;
	}
}

/// <summary>
/// 一个正在播放的声音 (无音频设备：只有音量与长度)
/// </summary>
public class ESound
{
	public class Clip
	{
		public float length;
	}

	public class Source
	{
		public Clip clip;
		public float volume = 1f;
	}

	public Source audioSource = new Source();

	public static ESound Create(GameObject _go, string _name)
	{
		ESound tSound = new ESound();
		// The name and GameObject are ignored. Every sound gets a fresh zero-length clip and is
		// appended to the shared play list, which nothing here trims.
		tSound.audioSource.clip = new Clip();
		Sound.instance.mPlayList.Add(tSound);
		return tSound;
	}

	public void Pause()
	{
	}
}
