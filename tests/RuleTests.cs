// The rules the jobs rest on: the lock chain, each door's own key, the puzzle's branches and the
// block colours.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests : Session
{
    [Theory]
    [InlineData("3andar", "noteSalaTi3Andar", "trancaBanheiro3andar trancaBanheiroNote3andar trancaSalaTi3andar")]
    [InlineData("3andar", "noteBanheiro3Andar", "trancaSalaProcesso2andar")]
    [InlineData("2andar", "pcSalaProcessos2Andar", "trancaSalaGerencia3andar")]
    [InlineData("3andar", "pcGerencia3Andar", "trancaSalaInfra1andar")]
    [InlineData("1andar", "pcSalaInfra1Andar", "trancaSalaAdm2andar")]
    [InlineData("2andar", "noteSalaAdm2Andar", "trancaSalaReuniao3andar")]
    [InlineData("3andar", "noteSalaReuniao3Andar", "trancaSalaRefeitorio2andar")]
    [InlineData("2andar", "lixoSalaRefeitorio2Andar", "trancaSalaDev1andar")]
    [InlineData("1andar", "pcSalaDev1Andar", "trancaSalaDescanso2andar")]
    [InlineData("2andar", "noteSalaDescanso2Andar", "trancaSalaServidor1andar")]
    [InlineData("1andar", "noteSalaServidor1Andar", "trancaSalaJanitorTerreo")]
    [InlineData("terreo", "tecladoJanitorTerreo", "tecladoSerial")]
    [InlineData("1andar", "terminalSalaServidor1Andar", "trancaPortaSaidaTerreo")]
    public void Each_puzzle_lifts_exactly_its_own_locks(string floor, string puzzle, string keys)
    {
        Play("load " + floor);
        // Resets the stored locks as a new game does, so every row starts from the same state.
        new newGame().ResetGame();
        // The terminal lifts its lock only once the keyboard is there.
        if (puzzle.StartsWith("terminal")) PlayerPrefs.SetInt("tecladoSerial", 1);
        // The snapshot is taken after the keyboard is set, so only what destrancar writes counts;
        // Except drops every key and value pair already stored, leaving the pairs added or
        // changed, whose keys are joined in PlayerPrefs.All's order and must match exactly.
        var before = PlayerPrefs.All.ToList();
        Find(puzzle).GetComponent<programable>().destrancar();
        Assert.Equal(keys, string.Join(" ", PlayerPrefs.All.Except(before).Select(p => p.Key)));
    }

    [Theory]
    [InlineData("3andar", "portaSalaTi3Andar", "trancaSalaTi3andar")]
    [InlineData("3andar", "portaBanheiro3Andar", "trancaBanheiro3andar")]
    [InlineData("3andar", "portaBanheiroNote3Andar", "trancaBanheiroNote3andar")]
    [InlineData("3andar", "portaSalaReuniao3Andar", "trancaSalaReuniao3andar")]
    [InlineData("3andar", "portaGerencia3Andar", "trancaSalaGerencia3andar")]
    [InlineData("2andar", "portaSalaAdm2andar", "trancaSalaAdm2andar")]
    [InlineData("2andar", "portaSalaRefeitorio2andar", "trancaSalaRefeitorio2andar")]
    [InlineData("2andar", "portaSalaProcessos2andar", "trancaSalaProcesso2andar")]
    [InlineData("2andar", "portaSalaDescanso2andar", "trancaSalaDescanso2andar")]
    [InlineData("1andar", "portaSalaInfra1andar", "trancaSalaInfra1andar")]
    [InlineData("1andar", "portaSalaDev1andar", "trancaSalaDev1andar")]
    [InlineData("1andar", "portaSalaServidor1andar", "trancaSalaServidor1andar")]
    [InlineData("terreo", "portaSalaJanitorTerreo", "trancaSalaJanitorTerreo")]
    public void Each_door_opens_only_once_its_own_lock_is_lifted(string floor, string door, string key)
    {
        Play("load " + floor);
        new newGame().ResetGame();
        // clicka is called directly, with no walk or reach check; after the reset the first call
        // must leave the door shut, and once only this door's key is lifted, the second must open
        // it.
        var porta = Find(door).GetComponent<doorBase>();
        porta.clicka();
        Assert.False(porta.Aberto);
        PlayerPrefs.SetInt(key, 0);
        porta.clicka();
        Assert.True(porta.Aberto);
    }

    [Fact]
    public void Puzzle_refuses_incomplete_and_wrong_code_for_two_seconds_an_occupied_slot_and_goes_back()
    {
        Play("click jogar", "click acordar", "click noteSalaTi3Andar", "wait 6", "click noteSalaTi3Andar", "click buttonPlay", "click buttonPlay");
        // With every slot empty, play shows the incomplete notice on an object that keeps the
        // default name, for two seconds.
        Assert.Equal("nao concluido!!!", Text("codeForm/New Game Object"));
        Play("wait 2");
        Assert.Null(Find("codeForm/New Game Object"));
        // Hello and printf swap slots and World goes to its own; the last drag aims printf at the
        // taken World slot and is refused, so printf stays in slot_Hello and the wrong order is
        // reported.
        Play("drag block_Hello topPanel/slot_printf", "drag block_printf topPanel/slot_Hello", "drag block_World topPanel/slot_World",
            "drag block_printf topPanel/slot_World", "click buttonPlay");
        Assert.Equal("block_printf", Find("topPanel/slot_Hello").transform.GetChild(0).name);
        Assert.Equal("instrucao incorreta!!!", Text("codeForm/New Game Object"));
        // Back removes the panels and shows the puzzle's dialogue again.
        Play("click buttonBack");
        Assert.Null(Find("topPanel"));
        Assert.Contains("'Hello World'", Text("dialogo"));
    }

    [Fact]
    public void A_duplicate_word_goes_in_either_of_its_slots()
    {
        Play("click jogar", "click acordar", "click noteSalaTi3Andar", "wait 6");
        // The sentence has three slots: i, = and i; the second i block goes to the first slot and
        // the first to the last, and it still compiles, so a block fits any slot holding its word.
        Find("noteSalaTi3Andar").GetComponent<programable>().sentenca = "i = i";
        Play("click noteSalaTi3Andar", "click buttonPlay");
        Transform top = Find("topPanel").transform;
        Block[] blocks = Blocks(), i = blocks.Where(b => b.comando == "i").ToArray();
        Host.Drag(blocks.First(b => b.comando == "=").gameObject, top.GetChild(1).gameObject);
        Host.Drag(i[0].gameObject, top.GetChild(2).gameObject);
        Host.Drag(i[1].gameObject, top.GetChild(0).gameObject);
        Play("click buttonPlay");
        Assert.Equal("codigo compilado com sucesso.", Text("dialogo"));
    }

    [Fact]
    public void Blocks_are_blue_for_keywords_red_quoted_green_numbers_white_otherwise()
    {
        // Builds the bottom panel from the words, naming each slot and block after its word
        // without the quotes; a leading minus still counts as a number, and a digit inside a name
        // does not.
        new baseCodeBlocks("int 'a' -3 a2");
        Assert.Equal(Color.blue, Find("botPanel/slot_int/block_int").GetComponent<Text>().color);
        Assert.Equal(Color.red, Find("botPanel/slot_a/block_a").GetComponent<Text>().color);
        Assert.Equal(Color.green, Find("botPanel/slot_-3/block_-3").GetComponent<Text>().color);
        Assert.Equal(Color.white, Find("botPanel/slot_a2/block_a2").GetComponent<Text>().color);
    }
}
