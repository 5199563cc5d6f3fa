using UnityEngine;

public class GUIScreen : MonoBehaviour
{
    [SerializeField]
    protected ScreenId id;
    public ScreenId Id
    {
        get { return id; }
    }

    protected virtual void OnEnable()
    {

    }

    protected virtual void OnDisable()
    {

    }

    public virtual void Show(bool immediately = false, System.Action action = null)
    {
        gameObject.SetActive(true);
        if (action != null)
        {
            action();
        }
    }

    public virtual void Hide(bool immediately = false, System.Action action = null)
    {
        gameObject.SetActive(false);
        if (action != null)
        {
            action();
        }
    }
}
