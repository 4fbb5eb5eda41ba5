// One test a job, driven through the example's scenes with the player's own commands.
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A new game for each test, and what the tests read of it.
/// </summary>
public abstract class Session
{
    protected Session()
    {
        // Ends the last test's game first: a menu stores its settings on the way out.
        Application.Quit();
        Engine.Frame();
        // Preferences are wiped only after that frame, so anything the quitting menu stores is
        // cleared as well and no lock, door or setting carries into the next test.
        PlayerPrefs.DeleteAll();
        Host.Start();
    }

    internal static void Play(params string[] commands)
    {
        // Each command must report success, and the command text is the failure message, so a
        // broken run names its step; commands expected to fail go to Host.Run directly.
        foreach (var command in commands) Assert.True(Host.Run(command), command);
    }

    internal static GameObject Find(string name) => GameObject.Find(name);
    internal static string Scene => SceneManager.GetActiveScene().name;
    /// <summary>
    /// Positions are compared as text through the stub's Vector3.ToString, so a player at 8, 0, -64
    /// reads "(8, 0, -64)".
    /// </summary>
    internal static string At(string name) => Find(name).transform.position.ToString();
    internal static string Text(string name) => Find(name).GetComponent<Text>().text;
    internal static bool Open(string door) => Find(door).GetComponent<doorBase>().Aberto;

    /// <summary>
    /// Slots with no child are skipped, so the array lists, in slot order, only the blocks still
    /// held in the bottom panel.
    /// </summary>
    internal static Block[] Blocks() =>
        Find("botPanel").transform.Cast<Transform>().Where(s => s.childCount > 0).Select(s => s.GetChild(0).GetComponent<Block>()).ToArray();

    /// <summary>
    /// Drops every block of the open puzzle in its own slot.
    /// </summary>
    internal static void DropAll()
    {
        // For each target slot, the first listed block with the same comando is dragged onto it;
        // Blocks() is read again per slot, so it reflects the drags made before.
        foreach (Transform slot in Find("topPanel").transform)
            Host.Drag(Blocks().First(b => b.comando == slot.GetComponent<Slot>().comando).gameObject, slot.gameObject);
    }
}

public class JobTests : Session
{
    [Fact]
    public void Play_goes_straight_in_the_first_time_then_offers_continue_and_new_game()
    {
        // With nothing stored, jogar loads 3andar at once; once a game exists, voltar then jogar
        // ends in the menu, where jogar is gone and continuar and novoJogo are offered.
        Play("click jogar");
        Assert.Equal("3andar", Scene);
        Play("click voltar", "click jogar");
        Assert.Equal("newMenu", Scene);
        Assert.Null(Find("jogar"));
        Assert.NotNull(Find("continuar"));
        Assert.NotNull(Find("novoJogo"));
    }

    [Fact]
    public void Continue_returns_to_the_saved_floor_place_and_doors()
    {
        // The first click on the door walks the player over, seven seconds let it arrive, and the
        // second click opens it; escape then saves before the menu's continuar brings it all back.
        PlayerPrefs.SetInt("trancaSalaTi3andar", 0);
        Play("click jogar", "click portaSalaTi3Andar", "wait 7", "click portaSalaTi3Andar", "key escape", "click jogar", "click continuar");
        Assert.Equal("3andar", Scene);
        Assert.Equal("(8, 0, -64)", At("Player"));
        Assert.True(Open("portaSalaTi3Andar"));
    }

    [Fact]
    public void Continue_on_the_ground_floor_keeps_the_janitor_door()
    {
        PlayerPrefs.SetInt("trancaSalaJanitorTerreo", 0);
        // Here the floor is loaded directly, and after escape a single jogar returns to terreo
        // with the janitor door still open.
        Play("load terreo", "click portaSalaJanitorTerreo", "wait 6", "click portaSalaJanitorTerreo", "key escape", "click jogar");
        Assert.Equal("terreo", Scene);
        Assert.True(Open("portaSalaJanitorTerreo"));
    }

    [Fact]
    public void New_game_resets_locks_doors_keyboard_and_place()
    {
        // These values look like a game in progress; novoJogo must relock, close the door, clear
        // the keyboard, start on 3andar at (2, 0, -74) and show the intro.
        PlayerPrefs.SetInt("primeiraVez", 0);
        PlayerPrefs.SetString("cena", "2andar");
        PlayerPrefs.SetInt("trancaSalaTi3andar", 0);
        PlayerPrefs.SetInt("portaSalaTi3Andar", 1);
        PlayerPrefs.SetInt("tecladoSerial", 1);
        Play("click jogar", "click novoJogo");
        Assert.Equal("3andar", Scene);
        Assert.Equal("(2, 0, -74)", At("Player"));
        Assert.False(Open("portaSalaTi3Andar"));
        Assert.NotNull(Find("intro"));
        Assert.Equal(1, PlayerPrefs.GetInt("trancaSalaTi3andar"));
        Assert.Equal(0, PlayerPrefs.GetInt("tecladoSerial"));
    }

    [Fact]
    public void Settings_screen_shows_the_stored_options_and_stores_what_changed_when_it_goes()
    {
        // Leaving the menu through jogar stores the settings; defaults of 1 make a missing sound
        // or miniMap key fail instead of reading as 0.
        Play("set som false", "set controle 1", "set velocidade 3.5", "set miniMapa false", "click jogar");
        Assert.Equal(0, PlayerPrefs.GetInt("sound", 1));
        Assert.Equal(1, PlayerPrefs.GetInt("controller"));
        Assert.Equal(3.5f, PlayerPrefs.GetFloat("movementSpeed"));
        Assert.Equal(0, PlayerPrefs.GetInt("miniMap", 1));
        Play("click voltar");
        Assert.False(Find("som").GetComponent<Toggle>().isOn);
        Assert.Equal(1, Find("controle").GetComponent<Dropdown>().value);
        Assert.Equal(3.5f, Find("velocidade").GetComponent<Slider>().value);
        Assert.False(Find("miniMapa").GetComponent<Toggle>().isOn);
    }

    /// <summary>
    /// Kind 0 turns on NavMeshAgent and playerMoves, kind 1 turns on movement1 and the controle
    /// canvas, and kind 2 turns on none of them; the speed of 3 reaches both NavMeshAgent and
    /// movement1 either way.
    /// </summary>
    [Theory]
    [InlineData(0, true, false)]
    [InlineData(1, false, true)]
    [InlineData(2, false, false)]
    public void Settings_in_play_pick_the_controls_speed_sound_and_minimap(int kind, bool navMesh, bool onScreen)
    {
        Play("set controle " + kind, "set velocidade 3", "set som false", "set miniMapa false", "click jogar");
        var player = Find("Player");
        Assert.Equal(navMesh, player.GetComponent<NavMeshAgent>().enabled);
        Assert.Equal(navMesh, player.GetComponent<playerMoves>().enabled);
        Assert.Equal(onScreen, player.GetComponent<movement1>().enabled);
        Assert.Equal(onScreen, Find("controle").GetComponent<Canvas>().enabled);
        Assert.Equal(3, player.GetComponent<NavMeshAgent>().speed);
        Assert.Equal(3, player.GetComponent<movement1>().runSpeed);
        Assert.False(Find("settings").GetComponent<AudioSource>().enabled);
        Assert.Null(Find("miniMapa"));
    }

    [Fact]
    public void Intro_shows_until_clicked_then_the_player_wakes_up()
    {
        Play("click jogar");
        var animator = Find("Player").GetComponent<Animator>();
        // Find skips inactive objects, so chao is hidden until acordar is clicked; the click also
        // sets acordando, which is cleared within eight seconds.
        Assert.Null(Find("chao"));
        Play("click acordar");
        Assert.Null(Find("intro"));
        Assert.NotNull(Find("chao"));
        Assert.True(animator.bools["acordando"]);
        Play("wait 8");
        Assert.False(animator.bools["acordando"]);
    }

    [Fact]
    public void A_click_on_a_thing_walks_the_player_there()
    {
        PlayerPrefs.SetInt("trancaSalaTi3andar", 0);
        Play("click jogar", "click noteSalaTi3Andar", "wait 6");
        Assert.Equal("(2, 0, -64)", At("Player"));
    }

    [Fact]
    public void On_screen_controls_move_the_player_and_the_action_button_uses_what_it_touches()
    {
        PlayerPrefs.SetInt("trancaSalaTi3andar", 0);
        // The axis command moves the player five units along z; after a second push, the action
        // button opens the code form of what the player then touches.
        Play("set controle 1", "click jogar", "axis 0 1 2.5");
        Assert.Equal("(2, 0, -69)", At("Player"));
        Play("axis 0 1 2.5", "click acao");
        Assert.NotNull(Find("codeForm"));
    }

    [Fact]
    public void A_thing_is_used_by_a_click_only_within_reach()
    {
        PlayerPrefs.SetInt("trancaSalaTi3andar", 0);
        // The first click only starts the walk, so no code form opens until the player has arrived
        // and clicks again.
        Play("click jogar", "click noteSalaTi3Andar");
        Assert.Null(Find("codeForm"));
        Play("wait 6", "click noteSalaTi3Andar");
        Assert.NotNull(Find("codeForm"));
    }

    [Fact]
    public void A_locked_door_shows_the_notice_and_stays_shut_and_an_unlocked_one_opens_and_shuts()
    {
        PlayerPrefs.SetInt("trancaSalaTi3andar", 0);
        // Only the TI room lock is lifted, so the bathroom door stays shut and shows a notice that
        // is gone a second later; once its own lock is lifted, each click toggles the door.
        Play("click jogar", "click portaBanheiro3Andar", "wait 9", "click portaBanheiro3Andar");
        Assert.NotNull(Find("portaTrancada"));
        Assert.False(Open("portaBanheiro3Andar"));
        Play("wait 1");
        Assert.Null(Find("portaTrancada"));
        PlayerPrefs.SetInt("trancaBanheiro3andar", 0);
        Play("click portaBanheiro3Andar");
        Assert.True(Open("portaBanheiro3Andar"));
        Play("click portaBanheiro3Andar");
        Assert.False(Open("portaBanheiro3Andar"));
    }

    [Fact]
    public void Code_puzzle_goes_from_dialogue_to_blocks_to_success_and_unlocks_its_doors()
    {
        // After the dialogue, the form scales from 1920 by 1080 and its parts stand unrotated;
        // play lays out three blocks, and once DropAll fills the slots, play again reports success
        // and writes 0 to the TI lock.
        Play("click jogar", "click acordar", "click noteSalaTi3Andar", "wait 6", "click noteSalaTi3Andar");
        Assert.Contains("'Hello World'", Text("dialogo"));
        Assert.Equal(new Vector2(1920, 1080), Find("codeForm").GetComponent<CanvasScaler>().referenceResolution);
        Assert.All(new[] { "dialogo", "buttonPlay", "buttonBack" }, n => Assert.True(Find(n).transform.rotation == Quaternion.identity, n));
        Play("click buttonPlay");
        Assert.Equal(3, Find("botPanel").transform.childCount);
        Assert.All(new[] { "topPanel", "botPanel" }, n => Assert.True(Find(n).transform.rotation == Quaternion.identity, n));
        DropAll();
        Play("click buttonPlay");
        Assert.Equal("codigo compilado com sucesso.", Text("dialogo"));
        Assert.Equal("acerto", Find("imageBase").GetComponent<Image>().sprite.name);
        Assert.Equal(0, PlayerPrefs.GetInt("trancaSalaTi3andar", 1));
        Play("click buttonPlay", "click portaSalaTi3Andar", "wait 5", "click portaSalaTi3Andar");
        Assert.Null(Find("codeForm"));
        Assert.True(Open("portaSalaTi3Andar"));
    }

    [Fact]
    public void Terminal_only_talks_without_the_keyboard_and_with_it_its_puzzle_unlocks_the_exit()
    {
        // Without tecladoSerial, play just closes the terminal's form and the exit lock stays at
        // 1; once the janitor keyboard is taken, placing block_Exit() in its slot and pressing
        // play lifts the lock.
        Play("load 1andar", "click terminalSalaServidor1Andar", "wait 14", "click terminalSalaServidor1Andar");
        Assert.Contains("PS2", Text("dialogo"));
        Play("click buttonPlay");
        Assert.Null(Find("codeForm"));
        Assert.Equal(1, PlayerPrefs.GetInt("trancaPortaSaidaTerreo", 1));
        Play("load terreo", "click tecladoJanitorTerreo", "wait 8", "click tecladoJanitorTerreo", "click buttonPlay");
        Assert.Equal(1, PlayerPrefs.GetInt("tecladoSerial"));
        Play("load 1andar", "click terminalSalaServidor1Andar", "wait 14", "click terminalSalaServidor1Andar", "click buttonPlay",
            "drag block_Exit() topPanel/slot_Exit()", "click buttonPlay");
        Assert.Equal(0, PlayerPrefs.GetInt("trancaPortaSaidaTerreo", 1));
    }

    [Fact]
    public void Exit_door_shows_the_lock_until_unlocked_then_its_dialogue_leads_to_the_credits()
    {
        // The locked exit shows the notice and no code form; once it is unlocked, a one second
        // wait clears the notice, the next click shows FIM, and play reaches the credits a short
        // wait later.
        Play("load terreo", "click portaSaida", "wait 8", "click portaSaida");
        Assert.NotNull(Find("portaTrancada"));
        Assert.Null(Find("codeForm"));
        PlayerPrefs.SetInt("trancaPortaSaidaTerreo", 0);
        Play("wait 1", "click portaSaida");
        Assert.Equal("FIM", Text("dialogo"));
        Play("click buttonPlay", "wait 0.02");
        Assert.Equal("newCredito", Scene);
    }

    [Fact]
    public void Elevator_takes_the_player_to_another_floor_at_its_arrival_point()
    {
        // The path picks the object named 3andar under elevador, and the player arrives on that
        // floor at (4, 0, -3).
        Play("load 1andar", "click elevador/3andar", "wait 0.02");
        Assert.Equal("3andar", Scene);
        Assert.Equal("(4, 0, -3)", At("Player"));
    }

    [Fact]
    public void Escape_saves_and_goes_back_to_the_menu_and_in_the_menu_escape_or_exit_quits()
    {
        // Escape stores the scene and a Z of -45; in the menu, escape and sair each quit and make
        // Host.Run return false, so they skip Play, with Host.Start between them to begin again.
        Play("load 2andar", "key escape");
        Assert.Equal("newMenu", Scene);
        Assert.Equal("2andar", PlayerPrefs.GetString("cena"));
        Assert.Equal(-45, PlayerPrefs.GetFloat("Z"));
        Assert.False(Host.Run("key escape"));
        Host.Start();
        Assert.False(Host.Run("click sair"));
    }

    [Fact]
    public void Walk_out_stops_at_the_exit_door_then_the_credits_follow()
    {
        // The walk ends within 3.5 seconds, leaving idle set and cameraFinal active, and 3.5
        // seconds more bring the credits.
        Play("load final", "wait 3.5");
        var animator = Find("Player").GetComponent<Animator>();
        Assert.False(animator.bools["walk"]);
        Assert.True(animator.bools["idle"]);
        Assert.NotNull(Find("cameraFinal"));
        Play("wait 3.5");
        Assert.Equal("newCredito", Scene);
    }

    [Fact]
    public void Minimap_follows_the_player_in_x_and_z_at_its_own_height()
    {
        // The z check makes sure the player has left -27, so the minimap is compared on a moved
        // position: the player's x and z at a height of 30.
        Play("load 1andar", "click pcSalaDev1Andar", "wait 3");
        Vector3 player = Find("Player").transform.position;
        Assert.NotEqual(-27, player.z);
        Assert.Equal(new Vector3(player.x, 30, player.z).ToString(), At("miniMapa"));
    }
}
