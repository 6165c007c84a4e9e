/*
 * Captures the full screen as a PNG with the promos object switched on, saves it under the app's
 * persistent data folder, then passes the file to Android's share sheet through an ACTION_SEND
 * intent. takeScreenShotAndShare starts a coroutine that waits for the end of the frame before
 * ReadPixels, hides promos again, writes the file and starts a second coroutine for sharing. The
 * intent is built through JNI calls only outside the editor; in the editor the saved path is just
 * logged.
 */
using System.Collections;
using System.IO;
using UnityEngine;

public class ShareImage : MonoBehaviour
{
    public GameObject promos;


    public void takeScreenShotAndShare()
    {
        StartCoroutine(takeScreenshotAndSave());
    }

    private IEnumerator takeScreenshotAndSave()
    {
        promos.SetActive(true);

        // ReadPixels copies from the current render target, which holds the finished frame only
        // once rendering for the frame has ended, so the read waits for that point.
        yield return new WaitForEndOfFrame();

        promos.SetActive(true);


        // Texture sized to the screen in pixels, e.g. 1920x1080, so reading the rectangle from 0,0
        // at offset 0,0 copies every pixel.
        Texture2D screenImage = new Texture2D(Screen.width, Screen.height);
        screenImage.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        screenImage.Apply();
        promos.SetActive(false);

        byte[] imageBytes = screenImage.EncodeToPNG();
        // Only the encoded bytes are needed from here on, so the screen-sized texture is destroyed
        // at once rather than left in memory.
        Destroy(screenImage);

        // CreateDirectory does nothing if the folder already exists, and WriteAllBytes overwrites
        // the same file name, so each share replaces the previous image.
        Directory.CreateDirectory(Application.persistentDataPath + "/Renlano");

        string path = Application.persistentDataPath + "/Renlano/GamePromo.png";

        File.WriteAllBytes(path, imageBytes);

        StartCoroutine(shareScreenshot(path));
    }

    private IEnumerator shareScreenshot(string destination)
    {
        string ShareSubject = "Real car parking simulator 3d";
        string shareLink = "Link: \nhttps://play.google.com/store/apps/details?id=com.example.carparking";

        string textToShare = "Download and play top game from PlayStore.";

        Debug.Log(destination);
        // The AndroidJava calls need an Android player; in the editor the coroutine only logs and
        // ends.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");

            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");

            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            // The body text is the message followed by the link string, joined without a
            // separator.
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), textToShare + shareLink);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), ShareSubject);

            // The MIME type limits the share sheet to apps that accept PNG images.
            intentObject.Call<AndroidJavaObject>("setType", "image/png");

            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

            // startActivity is called on the running Unity activity, read from UnityPlayer's
            // static field.
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

            currentActivity.Call("startActivity", intentObject);
        }
        yield return null;
    }

}
