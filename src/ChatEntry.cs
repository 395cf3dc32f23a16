/*
 * Holds one chat line's sender and text, which default to empty, with mine set to true.
 */
using System;

[Serializable]
public class ChatEntry
{
	public string sender;

	public string text;

	public bool mine;

	public ChatEntry()
	{
		this.sender = string.Empty;
		this.text = string.Empty;
		this.mine = true;
	}
}
