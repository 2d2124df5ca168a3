using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 声音管理。没有音频设备：只记录播放了什么 (ESound)，背景音乐各占一个通道
/// </summary>
public class Sound
{
	public static readonly Sound instance = new Sound();

	private const float HOME_SMALL_VOLUME = 0.3f;

	public ESound mAccountESound;
	public ESound mHomeESound;
	public ESound mVictoryESound;
	public ESound mFightResultESound;
	//播放记录
	public List<ESound> mPlayList = new List<ESound>();

	private ESound Add(string _name)
	{
		return ESound.Create(null, _name);
	}

	private ESound Remove(ESound _sound)
	{
		if (_sound != null)
		{
			_sound.Pause();
		}
		return null;
	}

	public void Play(string _name)
	{
		Add(_name);
	}

	public void PlayAccount()
	{
		Remove(mAccountESound);
		mAccountESound = Add("internalSound/Music/account");
	}

	public void RemoveAccount()
	{
		mAccountESound = Remove(mAccountESound);
	}

	public void PlayHome()
	{
		Remove(mHomeESound);
		mHomeESound = Add("internalSound/Music/home");
	}

	public bool HomeSoundIsSmall()
	{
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
		Remove(mVictoryESound);
		mVictoryESound = Add("internalSound/Music/victory");
	}

	public void RemoveVictory()
	{
		mVictoryESound = Remove(mVictoryESound);
	}

	public void RemoveFightResult()
	{
		mFightResultESound = Remove(mFightResultESound);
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
			_onLoad();
		}
		//空白占位声音长度为 0，立即播完
		tSound.audioSource.isPlaying = false;
		if (_onEnd != null)
		{
			_onEnd(true);
		}
		return tSound;
	}
}

/// <summary>
/// 一个正在播放的声音 (无音频设备：只保存名字与状态)
/// </summary>
public class ESound
{
	public class Clip
	{
		public string name;
		public float length;
	}

	public class Source
	{
		public Clip clip;
		public float volume = 1f;
		public bool isPlaying = true;
	}

	public GameObject go;
	public Source audioSource = new Source();

	public static ESound Create(GameObject _go, string _name)
	{
		ESound tSound = new ESound();
		tSound.go = _go;
		tSound.audioSource.clip = new Clip { name = _name };
		Sound.instance.mPlayList.Add(tSound);
		return tSound;
	}

	public void Pause()
	{
		audioSource.isPlaying = false;
	}
}
