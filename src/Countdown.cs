/*
 * Shows 3, 2, 1 and GO! one second apart in a Text, then clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Countdown : MonoBehaviour {

    public Text text;

    string[] messages = { "3", "2", "1", "GO!" };

    private int messageCounter;

    public static float CountdownTime;

    void Awake()
    {
        // Four messages at one second each gives 4 seconds; Piano waits this long before starting
        // a melody.
        CountdownTime = messages.Length;
    }

    public void StartCountdown()
    {
        messageCounter = 0;
        NextMessage();
    }


    private void NextMessage()
    {
        text.text = messages[messageCounter];
        ++messageCounter;

        // After the last message, the text is cleared one second later instead of another message
        // being scheduled.
        if (messageCounter == messages.Length)
            Invoke("Clear", 1f);
        else
            Invoke("NextMessage", 1f);
    }

    private void Clear()
    {
        text.text = string.Empty;
    }
}
