/*
 * Each test constructs a fresh scene: every object left by the last test is destroyed, PlayerPrefs
 * and the paid answer are reset, console output is captured, and the start lays the scene out
 * again.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/* The scene, PlayerPrefs and the singletons are static. */
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/* Each test starts on a new scene laid out by the start, with empty PlayerPrefs. */
public abstract class SceneTest
{
	StringWriter m_Output = new StringWriter();
	protected MyInfo m_MyInfo;

	protected SceneTest()
	{
		foreach (GameObject go in Resources.FindObjectsOfTypeAll(typeof(GameObject)))
			Object.Destroy(go);
		PlayerPrefs.DeleteAll();
		AndroidJavaObject.m_AnswerPaid = false;
		System.Console.SetOut(m_Output);
		Program.LayOutScene();
		m_MyInfo = MyInfo.Instance;
	}

	protected string Output { get { return m_Output.ToString(); } }

	protected string[] Lines { get { return Output.Split('\n', System.StringSplitOptions.RemoveEmptyEntries); } }

	protected static GameObject[] Named(string name)
	{
		return Resources.FindObjectsOfTypeAll(typeof(GameObject)).Where(go => go.name == name).Cast<GameObject>().ToArray();
	}
}

public class StartTests : SceneTest
{
	[Fact]
	public void LinesCallTheNamedMethodsWithTheirArguments()
	{
		Program.Run(new StringReader("MyInfo.UpdateAddItemCount 2 3\nMyInfo.GetItemCount 2\nWechatManager.LoginResult {\"headimgurl\":\"/0\"}\nButton (Share).Nothing\n"));
		// Only methods with a result print: the void add prints nothing, GetItemCount prints 3,
		// LoginResult prints two lines, and a name with no such method prints the error.
		Assert.Equal(new[] { "3", "img : /0aaaaa", "aa", "Error: Method 'Button (Share).Nothing' not found." }, Lines);
	}
}
