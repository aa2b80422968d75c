using UnityEngine;

public class PauseManager : MonoBehaviour
{
    public GameObject pauseMenu;
    /// <summary>
    /// Static so other scripts, such as FireBullet, can read the pause state without a reference.
    /// </summary>
    public static bool IsPaused;
    private Actions _actions;

    private void Start()
    {
        pauseMenu.SetActive(false);
        _actions = new Actions();
        _actions.Mobile.Enable();
    }

    private void Update()
    {
        // Update still runs while timeScale is 0, so Pause keeps toggling the menu.
        if (_actions.Mobile.Pause.triggered)
        {
            if (IsPaused)
            {
                ContinueGame();
            }
            else
            {
                PauseGame();
            }
        }
    }

    public void PauseGame()
    {
        pauseMenu.SetActive(true); //ativando o Menu
        // With timeScale 0, physics and deltaTime-based motion stop until ContinueGame sets it
        // back to 1.
        Time.timeScale = 0;        //pausa o tempo do jogo
        IsPaused = true;           //variavel indicando que o jogo está pausado
    }

    public void ContinueGame()
    {
        pauseMenu.SetActive(false);//desativando o menu
        Time.timeScale = 1;        //tempo passa normalmente
        IsPaused = false;          //varivel indicando que o jogo está rolando
    }

    private void OnDisable()
    {
        _actions.Mobile.Disable();
    }
}
