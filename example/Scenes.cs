// The scenes that the scripts load, built from code as a scene file would hold them. Positions
// keep each thing's trigger apart from the others.
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Events;
using UnityEngine.UI;

static class Scenes
{
    // The floor being built: what its doors and puzzles are joined to.
    static GameObject ground, player, settings, notice;

    public static void Register()
    {
        Engine.AddScene("newMenu", Menu);
        Engine.AddScene("3andar", Floor3);
        Engine.AddScene("2andar", Floor2);
        Engine.AddScene("1andar", Floor1);
        Engine.AddScene("terreo", Terreo);
        Engine.AddScene("newCredito", Credits);
        Engine.AddScene("final", Final);
    }

    static void Menu()
    {
        GameObject menu = Ui<Canvas>("sceneChange").gameObject;
        var change = menu.AddComponent<sceneChange>();
        change.jogar = Button("jogar", menu, change.Jogar);
        change.continuar = Button("continuar", menu, change.LoadSavedScene);
        change.novoJogo = Button("novoJogo", menu, change.NewGameScene);
        change.continuar.SetActive(false);
        change.novoJogo.SetActive(false);

        GameObject screen = Ui<Canvas>("Settings").gameObject;
        var options = screen.AddComponent<Settings>();
        options.soundTG = Ui<Toggle>("som", screen);
        options.controllerKind = Ui<Dropdown>("controle", screen);
        options.sliderMovementSpeed = Ui<Slider>("velocidade", screen);
        options.miniMapTG = Ui<Toggle>("miniMapa", screen);

        var quit = Ui<Canvas>("exit").gameObject.AddComponent<exit>();
        Button("sair", quit.gameObject, quit.Exit);
        new GameObject("stateMenu").AddComponent<stateMenu>();
    }

    static void Floor3()
    {
        Floor(2, 0, -74);
        var doors = new GameObject("state3Andar").AddComponent<state3Andar>();
        doors.portaSalaTi = Door<portaSalaTi>("portaSalaTi3Andar", 8, -64);
        doors.portaBanheiro = Door<portaBanheiro3Andar>("portaBanheiro3Andar", 14, -64);
        doors.portaBanheiroNote = Door<portaBanheiroNote>("portaBanheiroNote3Andar", 20, -64);
        doors.portaSalaReuniao = Door<portaSalaReuniao>("portaSalaReuniao3Andar", 8, -50);
        doors.portaSalaGerencia = Door<portaSalaGerencia>("portaGerencia3Andar", 14, -50);
        Thing<noteSalaTi3Andar>("noteSalaTi3Andar", 2, -64, "diagSalaTi3andar", "printf 'Hello World'");
        Thing<noteBanheiro3Andar>("noteBanheiro3Andar", 26, -64, "diagBanheiro3andar", "int i = 0");
        Thing<noteSalaReuniao3Andar>("noteSalaReuniao3Andar", 2, -50, "diagSalaReuniao3andar", "public class Documento");
        Thing<pcGerencia3Andar>("pcGerencia3Andar", 20, -50, "diagSalaGerencia3andar", "Z = Y / 3");

        var intro = new GameObject("animacaoPlayerInicial").AddComponent<animacaoPlayerInicial>();
        intro.c = Ui<Canvas>("intro");
        Button("acordar", intro.c.gameObject, intro.click);
        intro.andar = ground;
        intro.player = player.transform;
    }

    static void Floor2()
    {
        Floor(13, 1, -45);
        var doors = new GameObject("state2Andar").AddComponent<state2Andar>();
        doors.portaSalaAdm = Door<portaAdm2Andar>("portaSalaAdm2andar", 5, -35);
        doors.portaSalaRefeitorio = Door<portaRefeitorio2Andar>("portaSalaRefeitorio2andar", 11, -35);
        doors.portaSalaProcesso = Door<portaProcessos2Andar>("portaSalaProcessos2andar", 17, -35);
        doors.portaSalaDescanso = Door<portaDescanso2Andar>("portaSalaDescanso2andar", 23, -35);
        Thing<noteSalaAdm2Andar>("noteSalaAdm2Andar", 5, -25, "diagSalaAdm2andar", "X = z < 2 ? 'Unico' : 'Mult'");
        Thing<lixoSalaRefeitorio2Andar>("lixoSalaRefeitorio2Andar", 11, -25, "diagSalaRefeitorio2andar", "Doc X = new Doc()");
        Thing<pcSalaProcessos2Andar>("pcSalaProcessos2Andar", 17, -25, "diagSalaProcessos2andar", "X = Y + Z");
        Thing<noteSalaDescanso2Andar>("noteSalaDescanso2Andar", 23, -25, "diagSalaDescanso2andar", "Docs = new List<Doc>()");
    }

    static void Floor1()
    {
        Floor(2, 0, -27);
        var doors = new GameObject("state1Andar").AddComponent<state1Andar>();
        doors.portaInfra1Andar = Door<portaInfra1Andar>("portaSalaInfra1andar", -10, -17);
        doors.portaDev1Andar = Door<portaDev1Andar>("portaSalaDev1andar", 2, -17);
        doors.portaServidor1Andar = Door<portaServidor1Andar>("portaSalaServidor1andar", 14, -17);
        Thing<pcSalaInfra1Andar>("pcSalaInfra1Andar", -10, -7, "diagSalaInfra1Andar", "if ( Y == 2 ) X = 'Duplo'");
        Thing<pcSalaDev1Andar>("pcSalaDev1Andar", 2, -7, "diagSalaDev1andar", "int[] i = { 1, 2, 3 }");
        Thing<noteSalaServidor1Andar>("noteSalaServidor1Andar", 14, -7, "diagNoteSalaServidor1andar", "lista.Sort()");
        Thing<terminalSalaServidor1Andar>("terminalSalaServidor1Andar", 20, -7);
    }

    static void Terreo()
    {
        Floor(-48, 0, -2);
        new GameObject("stateTerreo").AddComponent<stateTerreo>().portaSalaJanitor = Door<portaJanitorTerreo>("portaSalaJanitorTerreo", -38, -2);
        Thing<tecladoJanitorTerreo>("tecladoJanitorTerreo", -38, 8, "diagSalaJanitorTerreo");
        Thing<portaSaidaTerreo>("portaSaida", -58, -12, "diagPortaSaidaTerreo", "FIM").gameObject.tag = "portaSaida";
    }

    static void Credits()
    {
        Ui<Text>("creditos", Ui<Canvas>("credito").gameObject).text = "Obrigado por jogar!";
        var back = Ui<Canvas>("exit").gameObject.AddComponent<exit>();
        Button("voltar", back.gameObject, back.OnClick);
    }

    /// <summary>
    /// The walk-out: the player walks toward the exit door, with a camera that shows it arriving.
    /// </summary>
    static void Final()
    {
        var walker = new GameObject("Player");
        walker.AddComponent<Rigidbody>();
        walker.AddComponent<Animator>().SetBool("walk", true);
        walker.AddComponent<BoxCollider>().size = new Vector3(1, 2, 1);
        var walk = walker.AddComponent<animacaoFinalPlayer>();
        walk.cam = new GameObject("cameraFinal").AddComponent<Camera>();
        walk.cam.gameObject.SetActive(false);
        var door = new GameObject("portaSaida") { tag = "portaSaida" };
        door.transform.position = new Vector3(3, 1, 0);
        Trigger(door);
    }

    /// <summary>
    /// What every floor holds: camera, ground, Player, settings, lock notice, exit and elevator.
    /// </summary>
    static void Floor(float x, float y, float z)
    {
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 50, -30);
        camera.AddComponent<Camera>().orthographicSize = 50;
        camera.AddComponent<CameraBehaviour>();
        ground = new GameObject("chao");
        ground.transform.position = new Vector3(0, -1, -30);
        ground.AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);

        player = new GameObject("Player");
        player.transform.position = new Vector3(x, y, z);
        player.AddComponent<Animator>();
        var agent = player.AddComponent<NavMeshAgent>();
        player.AddComponent<Rigidbody>();
        player.AddComponent<BoxCollider>().size = new Vector3(1, 2, 1);
        player.AddComponent<detect>();
        player.AddComponent<state>();
        player.AddComponent<playerMoves>();
        player.AddComponent<movement1>();

        settings = new GameObject("settings");
        var get = settings.AddComponent<GetSettings>();
        get.player = player;
        get.navMesh = agent;
        get.audioSource = settings.AddComponent<AudioSource>();
        get.controller = Ui<Canvas>("controle");
        var action = Ui<buttonAction>("acao", get.controller.gameObject);
        action.player = player;
        action.gameObject.AddComponent<Button>().onClick.AddListener(action.buttonClick);
        get.miniMapCamera = new GameObject("miniMapa");
        get.miniMapCamera.transform.position = new Vector3(x, 30, z);
        get.miniMapCamera.AddComponent<miniMapCamera>().player = player.transform;

        notice = Ui<Canvas>("portaTrancada").gameObject;
        Ui<Text>("aviso", notice).text = "Porta trancada!";
        notice.SetActive(false);

        var back = Ui<Canvas>("exit").gameObject.AddComponent<exit>();
        back.Player = player;
        Button("voltar", back.gameObject, back.OnClick);

        var elevator = Ui<Canvas>("elevador").gameObject.AddComponent<elevatorBase>();
        foreach (string floor in new[] { "3andar", "2andar", "1andar", "terreo" })
            Button(floor, elevator.gameObject, () => elevator.trocaAndar(floor));
    }

    static GameObject Door<T>(string name, float x, float z) where T : doorBase, new() => Thing<T>(name, x, z).gameObject;

    static T Thing<T>(string name, float x, float z, string file = "", string sentence = "") where T : interactable, new()
    {
        var thing = new GameObject(name);
        thing.transform.position = new Vector3(x, 1, z);
        Trigger(thing);
        var t = thing.AddComponent<T>();
        t.controller = settings;
        t.canvas = notice;
        if (t is programable p)
        {
            p.FileName = file;
            p.sentenca = sentence;
        }
        return t;
    }

    static void Trigger(GameObject thing)
    {
        var box = thing.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.size = new Vector3(2, 2, 2);
    }

    static GameObject Button(string name, GameObject parent, UnityAction click)
    {
        var button = Ui<Button>(name, parent);
        button.onClick.AddListener(click);
        return button.gameObject;
    }

    static T Ui<T>(string name, GameObject parent = null) where T : Component, new()
    {
        var g = new GameObject(name);
        g.AddComponent<RectTransform>();
        if (parent != null) g.transform.SetParent(parent.transform, false);
        return g.AddComponent<T>();
    }
}
