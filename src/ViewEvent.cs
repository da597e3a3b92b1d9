/// <summary>
/// What a view tells its presenter.
/// </summary>
public enum ViewEvent {
    Next,
    MoreGame,
    Exit,
    Game1,
    Game2,
    /// <summary>
    /// Carries an index into the promotion view's tgNane.
    /// </summary>
    Game3,
    SelectedLevel,
    SelectedMap,
    LoadScene,
    /// <summary>
    /// Carries a bool: true leaves for the menu, false returns to the level list.
    /// </summary>
    Back,
    OpenShop,
    Left,
    Right,
    Full,
    Brake,
    CameraChange,
    ControlChange,
    Pause,
    Resume,
    Set,
    MusicVolueChange,
    SoundVolueChange,
    Sound,
    Blur,
    Restart,
    Rate,
    Share,
    Rank,
    Achievement
}
