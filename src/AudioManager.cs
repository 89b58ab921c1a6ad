using UnityEngine;

/// <summary>
/// Plays the clips of SoundLibrary and MusicLibrary by their keys (GameSound, GameMusic): sounds
/// through one AudioSource, the music looping through another.
/// </summary>
[RequireComponent(typeof(SoundLibrary))]
[RequireComponent(typeof(MusicLibrary))]
public class AudioManager : MonoBehaviour, IGameManager {
	public ManagerStatus status { get; private set; }

	private SoundLibrary _soundLibrary;
	private MusicLibrary _musicLibrary;
	private AudioSource _soundSource;
	private AudioSource _musicSource;

	public void Startup()
	{
		status = ManagerStatus.Initializing;
		_soundLibrary = GetComponent<SoundLibrary>();
		_musicLibrary = GetComponent<MusicLibrary>();
		_soundLibrary.Startup();
		_musicLibrary.Startup();
		_soundSource = gameObject.AddComponent<AudioSource>();
		_musicSource = gameObject.AddComponent<AudioSource>();
		_musicSource.loop = true;
		status = ManagerStatus.Started;
	}

	public void PostStartup()
	{
		status = ManagerStatus.Ready;
	}

	public void PlaySound(string gameSound)
	{
		_soundSource.PlayOneShot(_soundLibrary.GetSound(gameSound));
	}

	public void PlayMusic(string gameMusic)
	{
		_musicSource.clip = _musicLibrary.GetMusic(gameMusic);
		_musicSource.Play();
	}
}
