// Stand-in for the 2D Toolkit: an animation clip, its length, speed, looping and event frames.
public class tk2dSpriteAnimationClip
{
	public string name;
	public int frames;
	public float fps;
	public bool loop;
	public int[] eventFrames;

	public tk2dSpriteAnimationClip(string name, int frames = 1, float fps = 12, bool loop = true, params int[] eventFrames)
	{
		this.name = name;
		this.frames = frames;
		this.fps = fps;
		this.loop = loop;
		this.eventFrames = eventFrames;
	}
}
