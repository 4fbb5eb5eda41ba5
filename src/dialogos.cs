/*
 * Lookup table from dialogue key to story text. Each constant holds a multi-line passage, and
 * getDialogo maps a key string to the constant of the same name. Matching is exact and
 * case-sensitive. An unknown key returns an empty string, which baseDialogos then shows as a blank
 * text box.
 */
using UnityEngine;

public class dialogos: MonoBehaviour {

    /// <summary>
    /// Each \n becomes a line break in the UI Text that shows it; baseDialogos renders these at
    /// font size 30 in a 750.82 by 400 box, top-left aligned.
    /// </summary>
    private const string diagBanheiro3andar = "afff...\nSo pode ser o estagiario...\nEle tem o habito de levar o note a todo lugar.\nBom ao menos posso ver que posso liberar mais uma porta resolvendo mais um codigo aqui...\nPorem esta porta esta no segundo andar.\nEsse ainda e simples, so declarar a variavel i do tipo inteiro e atribuir o valor 0 a ela.";
    /// <summary>
    /// Its coding task in prose is sorting a list of integers.
    /// </summary>
    private const string diagNoteSalaServidor1andar = "Hulll... que frio... sera que criam peguins aqui?\nEsse note deve se conectar nos niveis mais altos dos servidores...\nAlgo a ser feito aqui tem, mas nao me da acesso ao servidor principal.\n\nE vamos nos denovo...rsrs...\nAqui devemos organizar os itens de uma lista de inteiros.\nOk.?.?. Abriremos a porta do zelador no primeiro andar... pra que?";
    /// <summary>
    /// The only one-word passage, returned like the rest for the diagPortaSaidaTerreo key.
    /// </summary>
    private const string diagPortaSaidaTerreo = "FIM";
    /// <summary>
    /// Like most passages, it ends with its coding task in prose: here X gets Unico when z is below
    /// 2, otherwise Mult.
    /// </summary>
    private const string diagSalaAdm2andar = "Sala do administrativo...\nE aqui que grana entra...e sai tambem...rsrs...\nSe o RH souber que estive aqui, acabou pra mim...\n\nCodigo, Codigo, Codigo...Esta entendendo o por que isso e um pesadelo ne?\nAqui X devera receber Unico se z menor do que 2 caso contrario recebera Mult.\nOtimo destrancaremos a ultima porta do terceiro andar.";
    private const string diagSalaDescanso2andar = "Agora sim eu to feliz... Mas passarei rapidinho por aqui, quero sair logo desse pesadelo...\nO que nao aconteceria num dia normal...rsrs...\nNotebook no sofa, so pode ser do supervisor da infra, ele e igual ao estagiario, so que passa mais tempo aqui do que no banheiro...rsrs...\n\nAqui precisamos criar uma lista de documentos no objeto Docs...\nE como esse e o note do supervisor da infra, com certeza terei acesso a sala dos servidores no primeiro andar...\nMuahahahaha...";
    /// <summary>
    /// Its task is creating an integer array in i holding 1, 2 and 3.
    /// </summary>
    private const string diagSalaDev1andar = "Ebaaaaa... minha sala!!! e meu PC!!!\nEu deveria estar muito feliz... #SQN!\n\nOlha la programacao realmente util agora hein...\nAqui temos que criar um vetor de inteiros na variavel i e atribuir os valores 1, 2 e 3.\n\nPara seguirmos ao melhor lugar da empresa, a sala de descanso!!!";
    /// <summary>
    /// Its task is Z receiving Y divided by 3.
    /// </summary>
    private const string diagSalaGerencia3andar = "Hummm... Sala da gerencia, sera que posso entrar aqui?\nBom agora que ja estou aqui nao faz muita diferenca essa pergunta...\nPensa num cara pra me dar trabalho e broncas... Olha esse cara e campeao...\n\nBoa mais programacao, rsrs...\nAqui se parece muito com a anterior mas no lugar de somar vamos dividir, a variavel Z devera receber o resultado da divisao de Y por 3.\n\nE pelo o que vejo, agora sera uma porta no primeiro andar.";
    /// <summary>
    /// Its key is the only one spelled with a capital A in Andar, and getDialogo matches it exactly
    /// as written.
    /// </summary>
    private const string diagSalaInfra1Andar = "Sala de infra, nao sei se quero estar aqui...\nEsses caras deveriam nos auxiliar e manter rede funcionando, pois e, deveriam...\nEu ainda estou tentando entender o por que eles bloquearam meu facebook, #chateado.\n\nAdivinha? Mais codigos...Agora temos uma tarefa mais complicada, precisamos fazer com que X receba o conteudo Duplo somente se Y for igual a 2.\n\nCreio que destrancaremos outra porta no segundo andar.";
    /// <summary>
    /// One of three passages with no coding task; the other two are the exit and the terminal
    /// without a keyboard.
    /// </summary>
    private const string diagSalaJanitorTerreo = "Ha... eu ja nao duvidava de mais nada...\nMas parece que a galera da infra iria ter uma baita dor de cabeca...\nAfinal o unico teclado PS2 da empresa esta no lixo do zelador, pronto para o descarte...\nEles deveriam me pagar um premio por isso...";
    /// <summary>
    /// Its task is X receiving the sum of Y and Z.
    /// </summary>
    private const string diagSalaProcessos2andar = "Nossa, sala de processo?\nEssa turma daqui me da trabalho viu...\nVivem pedindo e geralmente nao sabem o que querem...\nTenso...\n\nBom mais um codigo pra resolvermos...\nEsse tambem e tranquilo so temos que fazer a variavel X receber o valor da variavel Y somado ao da valor variavel Z.\nHummmm...me parece que destracaremos uma porta no terceiro andar.";
    private const string diagSalaRefeitorio2andar = "Aaaaaaaa... qual e galera da infra?\nNotebook velho na lata de lixo do refeitorio?\nFala serio...\n\nDepois dessa, direto ao ponto vai...\nTemos que instanciar a classe Doc em X, de boas hein?\n\nE daqui creio que iremos para o primeiro andar.";
    private const string diagSalaReuniao3andar = "Olhaaaa... a sala de reunioes... A va... rsrs...\nAs vezes eu acho que passo mais tempo aqui do que na minha mesa programando...\nJa dizia um amigo meu, 'somos uma empresa de fazer reunioes'... rsrs...\n\nE vamos codificar, aqui e uma coisa basica, nao sei o porque so veio agora, deveria ter vindo antes...\ndevemos declarar uma a classe documento como publica...\n\nE daqui voltaremos para o segundo andar, mais uma porta se destrancara la.";
    /// <summary>
    /// Single quotes sit inside the string unescaped, as C# double-quoted literals allow.
    /// </summary>
    private const string diagSalaTi3andar = "Hey!!!\nVoce, amigo, me ajude!!!\nEstou preso nesse pesadelo e nao sei como sair.\nMas consigo ver que preciso terminar um codigo aqui para destrancar aquela porta e mais alguma no corredor.\nVoce poderia me ajudar?\nEsse aqui e o comeco de toda linguagem de programacao, vamos exibir um 'Hello World'!";
    /// <summary>
    /// Its task amounts to a single SAIR command.
    /// </summary>
    private const string diagTerminalComTecladoServidor1andar = "Agora com o teclado posso finalmente abrir a porta da recepcao.\nE tudo o que precisamos programar e um SAIR.\nMuito obrigado amigo...\nAte uma proxima...";
    private const string diagTerminalSemTecladoServidor1andar = "Certo... esse e o terminal que eu preciso...\nDaqui eu consigo destravar a porta de entrada do predio...\nPorem esse terminal esta sem o teclado e ele so tem entrada PS2...\nDeus!!! quem ainda usa entrada PS2?\nAgora preciso encontrar um na empresa...\nEu deveria comecar procurando por aqui mesmo, vai que eles guardam perto do servidor...";

    /// <summary>
    /// Keys and constant names must stay in step: renaming only one of them makes that key return
    /// "".
    /// </summary>
    public string getDialogo(string ADialogo) {
        // A string switch uses ordinal, case-sensitive equality, so "diagSalaInfra1andar" would
        // fall to default.
        switch (ADialogo) {
            case "diagBanheiro3andar":
                return diagBanheiro3andar;
            case "diagNoteSalaServidor1andar":
                return diagNoteSalaServidor1andar;
            case "diagPortaSaidaTerreo":
                return diagPortaSaidaTerreo;
            case "diagSalaAdm2andar":
                return diagSalaAdm2andar;
            case "diagSalaDescanso2andar":
                return diagSalaDescanso2andar;
            case "diagSalaDev1andar":
                return diagSalaDev1andar;
            case "diagSalaGerencia3andar":
                return diagSalaGerencia3andar;
            case "diagSalaInfra1Andar":
                return diagSalaInfra1Andar;
            case "diagSalaJanitorTerreo":
                return diagSalaJanitorTerreo;
            case "diagSalaProcessos2andar":
                return diagSalaProcessos2andar;
            case "diagSalaRefeitorio2andar":
                return diagSalaRefeitorio2andar;
            case "diagSalaReuniao3andar":
                return diagSalaReuniao3andar;
            case "diagSalaTi3andar":
                return diagSalaTi3andar;
            case "diagTerminalComTecladoServidor1andar":
                return diagTerminalComTecladoServidor1andar;
            case "diagTerminalSemTecladoServidor1andar":
                return diagTerminalSemTecladoServidor1andar;
            // Unknown keys, and null, which matches no case, give an empty string instead of
            // throwing.
            default:
                return "";
        }
    }
}
