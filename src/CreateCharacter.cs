using UnityEngine;

/// <summary>
/// The create-character screen: keeps the result of the last creation.
/// </summary>
public class CreateCharacter : MonoBehaviour
{
	public UILabel mTipsLab;
	// The created character's name, and the last failure code (0: none).
	public string mResName = string.Empty;
	public int mFailCode;

	void Awake()
	{
		GameObject go = new GameObject("Tips");
		go.transform.parent = transform;
		mTipsLab = go.AddComponent<UILabel>();
		go.SetActive(false);
	}

	public void SuccessCreate(string resname)
	{
		mResName = resname;
		mFailCode = 0;
		mTipsLab.gameObject.SetActive(false);
	}

	public void FailCreate(int code)
	{
		mFailCode = code;
		mTipsLab.text = "创建角色失败！(" + code + ")";
		mTipsLab.gameObject.SetActive(true);
	}
}
