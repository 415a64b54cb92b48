namespace privaro.Resource {
    using System;
    
    
    /// <summary>
    ///   Uma classe de recurso fortemente tipado para pesquisar texto e assim por diante.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen
    // novamente passando a opção /str.
    // Ou, se você usa o VS, é só re-construir o projeto VS para que isso seja invocado novamente.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResources_pt_BR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources_pt_BR() {
        }
        
        /// <summary>
        ///   Gera ou obtém a instância de ResourceManager armazenada em cache por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.Equals(null, resourceMan)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("privaro.Resource.AppResources.pt-BR", typeof(AppResources_pt_BR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos usando esta classe de recurso fortemente tipada.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sobre.
        /// </summary>
        internal static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Você deve estar conectado à Internet.
        /// </summary>
        internal static string ActiveInternetConnection {
            get {
                return ResourceManager.GetString("ActiveInternetConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Acrescentar Etiqueta.
        /// </summary>
        internal static string AddScanLabel {
            get {
                return ResourceManager.GetString("AddScanLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ajustar Settings.
        /// </summary>
        internal static string AdjustSettings {
            get {
                return ResourceManager.GetString("AdjustSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Avançado.
        /// </summary>
        internal static string Advanced {
            get {
                return ResourceManager.GetString("Advanced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Eu concordo com os termos e condições.
        /// </summary>
        internal static string AgreeText {
            get {
                return ResourceManager.GetString("AgreeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Cancelar.
        /// </summary>
        internal static string AlertCancel {
            get {
                return ResourceManager.GetString("AlertCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Você está ao alcance da {0}. Deseja se conectar?.
        /// </summary>
        internal static string AlertDisconnectScannerMessage {
            get {
                return ResourceManager.GetString("AlertDisconnectScannerMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não.
        /// </summary>
        internal static string AlertNo {
            get {
                return ResourceManager.GetString("AlertNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a OK.
        /// </summary>
        internal static string AlertOKButtonTitle {
            get {
                return ResourceManager.GetString("AlertOKButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pausar.
        /// </summary>
        internal static string AlertStopScanAccept {
            get {
                return ResourceManager.GetString("AlertStopScanAccept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Continuar.
        /// </summary>
        internal static string AlertStopScanCancel {
            get {
                return ResourceManager.GetString("AlertStopScanCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Você quer mesmo pausar a varredura?.
        /// </summary>
        internal static string AlertStopScanMessage {
            get {
                return ResourceManager.GetString("AlertStopScanMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Você poderá continuar de onde parou. A varredura é representada pelo ponto em vermelho..
        /// </summary>
        internal static string AlertStopScanNote {
            get {
                return ResourceManager.GetString("AlertStopScanNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pausar Varredura.
        /// </summary>
        internal static string AlertStopScanTitle {
            get {
                return ResourceManager.GetString("AlertStopScanTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Alerta.
        /// </summary>
        internal static string AlertTitle {
            get {
                return ResourceManager.GetString("AlertTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sim.
        /// </summary>
        internal static string AlertYes {
            get {
                return ResourceManager.GetString("AlertYes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Todos os projetos.
        /// </summary>
        internal static string AllProjects {
            get {
                return ResourceManager.GetString("AllProjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Você quer deixar esse aplicativo?.
        /// </summary>
        internal static string AppExitConfirmMessage {
            get {
                return ResourceManager.GetString("AppExitConfirmMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Versão do app.
        /// </summary>
        internal static string AppVersion {
            get {
                return ResourceManager.GetString("AppVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Battery.
        /// </summary>
        internal static string Battery {
            get {
                return ResourceManager.GetString("Battery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Informações da Bateria.
        /// </summary>
        internal static string BatteryInfo {
            get {
                return ResourceManager.GetString("BatteryInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Bateria Crítica: Desligando a {0}.
        /// </summary>
        internal static string BatteryInfoCritical {
            get {
                return ResourceManager.GetString("BatteryInfoCritical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Iniciar.
        /// </summary>
        internal static string Begin {
            get {
                return ResourceManager.GetString("Begin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Cancelar.
        /// </summary>
        internal static string CancelMsg {
            get {
                return ResourceManager.GetString("CancelMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Imagens capturadas.
        /// </summary>
        internal static string CapturingImages {
            get {
                return ResourceManager.GetString("CapturingImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Canal.
        /// </summary>
        internal static string Channel {
            get {
                return ResourceManager.GetString("Channel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Completo.
        /// </summary>
        internal static string Completed {
            get {
                return ResourceManager.GetString("Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Confirmação.
        /// </summary>
        internal static string Confirmation {
            get {
                return ResourceManager.GetString("Confirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Conectando a {0}, aguarde....
        /// </summary>
        internal static string ConnectingToScanner {
            get {
                return ResourceManager.GetString("ConnectingToScanner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Você não está conectado ao {0}, tire um instantâneo do seu cenário para referência futura..
        /// </summary>
        internal static string ConnectionErrorMsg {
            get {
                return ResourceManager.GetString("ConnectionErrorMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Conectar ao novo Scanner.
        /// </summary>
        internal static string ConnectNewScannerTitle {
            get {
                return ResourceManager.GetString("ConnectNewScannerTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Conectar-se ao scanner a partir das configurações do Wi-Fi..
        /// </summary>
        internal static string ConnectScannerFromWiFiSettings {
            get {
                return ResourceManager.GetString("ConnectScannerFromWiFiSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Conectar ao Brimeto Sonic.
        /// </summary>
        internal static string ConnectScannerWiFiTitle {
            get {
                return ResourceManager.GetString("ConnectScannerWiFiTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Você gostaria de se conectar ao {0}?.
        /// </summary>
        internal static string ConnectToScannerMsg {
            get {
                return ResourceManager.GetString("ConnectToScannerMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Conecte o seu Scanner Wi-Fi para iniciar a varredura..
        /// </summary>
        internal static string ConnectToScannerWiFiFromSettings {
            get {
                return ResourceManager.GetString("ConnectToScannerWiFiFromSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Criar conta.
        /// </summary>
        internal static string CreateAccount {
            get {
                return ResourceManager.GetString("CreateAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Criar novo projeto.
        /// </summary>
        internal static string CreateProject {
            get {
                return ResourceManager.GetString("CreateProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Criar Projeto.
        /// </summary>
        internal static string CreateProjectTitle {
            get {
                return ResourceManager.GetString("CreateProjectTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Por favor, recarregue a bateria e reinicie o instrumento..
        /// </summary>
        internal static string CriticalBatteryMessage {
            get {
                return ResourceManager.GetString("CriticalBatteryMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configuração atual.
        /// </summary>
        internal static string CurrentConfig {
            get {
                return ResourceManager.GetString("CurrentConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Data criada.
        /// </summary>
        internal static string DateCreated {
            get {
                return ResourceManager.GetString("DateCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ponto Decimal.
        /// </summary>
        internal static string DecimalDisplay {
            get {
                return ResourceManager.GetString("DecimalDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Excluir Etiqueta.
        /// </summary>
        internal static string DeleteLabel {
            get {
                return ResourceManager.GetString("DeleteLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Cancelar.
        /// </summary>
        internal static string DeleteProjectConfirmationCancelButtonLabel {
            get {
                return ResourceManager.GetString("DeleteProjectConfirmationCancelButtonLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Excluir.
        /// </summary>
        internal static string DeleteProjectConfirmationConfirmButtonLabel {
            get {
                return ResourceManager.GetString("DeleteProjectConfirmationConfirmButtonLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Você tem certeza de que deseja excluir todas as varreduras deste projeto?.
        /// </summary>
        internal static string DeleteProjectConfirmationMessage {
            get {
                return ResourceManager.GetString("DeleteProjectConfirmationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Todas as varreduras vão ser apagadas da nuvem e da sua biblioteca de imagens, e também do cartão SD. Para fazer o download, clique em &quot;Manage&quot;.
        /// </summary>
        internal static string DeleteProjectConfirmationSubTitle {
            get {
                return ResourceManager.GetString("DeleteProjectConfirmationSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Excluir Projeto.
        /// </summary>
        internal static string DeleteProjectConfirmationTitle {
            get {
                return ResourceManager.GetString("DeleteProjectConfirmationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Se a varredura foi baixada, ela será excluída do cartão SD e também da sua biblioteca de imagens..
        /// </summary>
        internal static string DeleteScanConfirmationSubTitle {
            get {
                return ResourceManager.GetString("DeleteScanConfirmationSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Excluir varredura?.
        /// </summary>
        internal static string DeleteScanConfirmationTitle {
            get {
                return ResourceManager.GetString("DeleteScanConfirmationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Descartar.
        /// </summary>
        internal static string Discard {
            get {
                return ResourceManager.GetString("Discard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Desconectar.
        /// </summary>
        internal static string Disconnect {
            get {
                return ResourceManager.GetString("Disconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Desconectando {0}.
        /// </summary>
        internal static string DisconnectingMessage {
            get {
                return ResourceManager.GetString("DisconnectingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Desconectar Scanner.
        /// </summary>
        internal static string DisconnectScanner {
            get {
                return ResourceManager.GetString("DisconnectScanner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Desconectar.
        /// </summary>
        internal static string DisconnectScannerConfirmButtonText {
            get {
                return ResourceManager.GetString("DisconnectScannerConfirmButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Dispensar.
        /// </summary>
        internal static string Dismiss {
            get {
                return ResourceManager.GetString("Dismiss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Aguarde! Baixando informação de licensa do scanner..
        /// </summary>
        internal static string DownloadingLicense {
            get {
                return ResourceManager.GetString("DownloadingLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao baixar licença do scanner..
        /// </summary>
        internal static string DownloadLicenseError {
            get {
                return ResourceManager.GetString("DownloadLicenseError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao inicializar o scanner. Tente fazer o scanner funcionar novamente..
        /// </summary>
        internal static string DriverInitialisationError {
            get {
                return ResourceManager.GetString("DriverInitialisationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Já existe uma etiqueta para a sua pergunta..
        /// </summary>
        internal static string DuplicateLabelMessage {
            get {
                return ResourceManager.GetString("DuplicateLabelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Etiquetas Duplicadas!.
        /// </summary>
        internal static string DuplicateLabelMessageTitle {
            get {
                return ResourceManager.GetString("DuplicateLabelMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Falha ao send.
        /// </summary>
        internal static string EmailError {
            get {
                return ResourceManager.GetString("EmailError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a ID de email não informado.
        /// </summary>
        internal static string EmailIdNotProvided {
            get {
                return ResourceManager.GetString("EmailIdNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Criar nova Etiqueta.
        /// </summary>
        internal static string EntryLabelTitle {
            get {
                return ResourceManager.GetString("EntryLabelTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro.
        /// </summary>
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Feedback.
        /// </summary>
        internal static string Feedback {
            get {
                return ResourceManager.GetString("Feedback", resourceCulture);
            }
        }
        
        internal static string FeedbackEmaildID {
            get {
                return ResourceManager.GetString("FeedbackEmaildID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sua mensagem.
        /// </summary>
        internal static string FeedbackPlaceholderMessage {
            get {
                return ResourceManager.GetString("FeedbackPlaceholderMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Adoraríamos ouvir suas dúvidas, comentários e sugestões.
        /// </summary>
        internal static string FeedbackScreenDescription {
            get {
                return ResourceManager.GetString("FeedbackScreenDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Termos de uso, Oportunidade de participar de nosso negócio!.
        /// </summary>
        internal static string FeedbackScreenHeaderText {
            get {
                return ResourceManager.GetString("FeedbackScreenHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sonic Mobile X App Store Feedback.
        /// </summary>
        internal static string FeedbackSubject {
            get {
                return ResourceManager.GetString("FeedbackSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ao enviar o feedback, seus dados serão incluídos para ajudar a validar o problema e a expandir as nossas soluções..
        /// </summary>
        internal static string FeedbackTermsConditions {
            get {
                return ResourceManager.GetString("FeedbackTermsConditions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Geral.
        /// </summary>
        internal static string FeedbackTypeGeneral {
            get {
                return ResourceManager.GetString("FeedbackTypeGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Meus dados.
        /// </summary>
        internal static string FeedbackTypeIssue {
            get {
                return ResourceManager.GetString("FeedbackTypeIssue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Produto.
        /// </summary>
        internal static string FeedbackTypeProduct {
            get {
                return ResourceManager.GetString("FeedbackTypeProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nome do arquivo.
        /// </summary>
        internal static string Filename {
            get {
                return ResourceManager.GetString("Filename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Versão de firware.
        /// </summary>
        internal static string Firmware {
            get {
                return ResourceManager.GetString("Firmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Formato.
        /// </summary>
        internal static string Format {
            get {
                return ResourceManager.GetString("Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Caso continue, as varreduras còpiadas no seu dispositivo móveis permancerão. Baixe as que você quer agora..
        /// </summary>
        internal static string FormatSDCardConfirmMessage {
            get {
                return ResourceManager.GetString("FormatSDCardConfirmMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Esses dados só existem no cartão SD no {0} e não foram baixados no seu dispositivo móvel. Eles podem ser perdidos ao formatar o cartão SD..
        /// </summary>
        internal static string FormatSDCardConfirmSubTitle {
            get {
                return ResourceManager.GetString("FormatSDCardConfirmSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Você tem certeza que deseja formatar o cartão SD?.
        /// </summary>
        internal static string FormatSDCardConfirmTitle {
            get {
                return ResourceManager.GetString("FormatSDCardConfirmTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Formatação successful!.
        /// </summary>
        internal static string FormatSuccessful {
            get {
                return ResourceManager.GetString("FormatSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Formatando o cartão SD Aguarde...
        /// </summary>
        internal static string FormattingSDCard {
            get {
                return ResourceManager.GetString("FormattingSDCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Frequência.
        /// </summary>
        internal static string Frequency {
            get {
                return ResourceManager.GetString("Frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a GB.
        /// </summary>
        internal static string GB {
            get {
                return ResourceManager.GetString("GB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Aguarde...
        /// </summary>
        internal static string GenericWaitText {
            get {
                return ResourceManager.GetString("GenericWaitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ir para Settings.
        /// </summary>
        internal static string GoToSettings {
            get {
                return ResourceManager.GetString("GoToSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ir para configurações do Wi-Fi.
        /// </summary>
        internal static string GoToWiFiSettings {
            get {
                return ResourceManager.GetString("GoToWiFiSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a HDR.
        /// </summary>
        internal static string HDR {
            get {
                return ResourceManager.GetString("HDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ajuda.
        /// </summary>
        internal static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Captura de imagens.
        /// </summary>
        internal static string ImageCapture {
            get {
                return ResourceManager.GetString("ImageCapture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Falha ao buscar dados de configuração da imagem.
        /// </summary>
        internal static string ImageSettingLoadDataError {
            get {
                return ResourceManager.GetString("ImageSettingLoadDataError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Falha ao salvar dados de configuração da imagem.
        /// </summary>
        internal static string ImageSettingSaveDataError {
            get {
                return ResourceManager.GetString("ImageSettingSaveDataError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Incluir canais DFS.
        /// </summary>
        internal static string IncludeDFSChannels {
            get {
                return ResourceManager.GetString("IncludeDFSChannels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Incluir canais de uso interno.
        /// </summary>
        internal static string IncludeIndoorChannels {
            get {
                return ResourceManager.GetString("IncludeIndoorChannels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Informações.
        /// </summary>
        internal static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Inicializando.
        /// </summary>
        internal static string Initialising {
            get {
                return ResourceManager.GetString("Initialising", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Inicie novos projetos e baixe varreduras do Sonic. As varreduras são carregadas primeiramente através da nuvem no seu cartão SD, Google Photo e na sua biblioteca de imagens. O tamanho do download é mostrado na parte vermelha da barra de carga.
        /// </summary>
        internal static string InitialPageSubTitle {
            get {
                return ResourceManager.GetString("InitialPageSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Você quer baixar e gerenciar as suas varreduras?.
        /// </summary>
        internal static string InitialPageTitle {
            get {
                return ResourceManager.GetString("InitialPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a IP.
        /// </summary>
        internal static string IP {
            get {
                return ResourceManager.GetString("IP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Conecte seu dispositivo móvel à rede Wi-Fi do scanner para iniciar a varredura..
        /// </summary>
        internal static string IsMobileConnectedToScannerWiFi {
            get {
                return ResourceManager.GetString("IsMobileConnectedToScannerWiFi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Etiqueta.
        /// </summary>
        internal static string LabelText {
            get {
                return ResourceManager.GetString("LabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Explorar.
        /// </summary>
        internal static string LearnMore {
            get {
                return ResourceManager.GetString("LearnMore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Cor do LED.
        /// </summary>
        internal static string LEDColor {
            get {
                return ResourceManager.GetString("LEDColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Guia de Nivelamento do LED.
        /// </summary>
        internal static string LEDLevellingGuide {
            get {
                return ResourceManager.GetString("LEDLevellingGuide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a LED.
        /// </summary>
        internal static string LEDTitle {
            get {
                return ResourceManager.GetString("LEDTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Vamos começar!.
        /// </summary>
        internal static string LetsGetStartedTitle {
            get {
                return ResourceManager.GetString("LetsGetStartedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nivelado.
        /// </summary>
        internal static string Leveled {
            get {
                return ResourceManager.GetString("Leveled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Status de Nivelamento.
        /// </summary>
        internal static string LevelStatus {
            get {
                return ResourceManager.GetString("LevelStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Escolha o modelo correto do equipamento na página do scanner..
        /// </summary>
        internal static string LicenseDownloadErrorDesc {
            get {
                return ResourceManager.GetString("LicenseDownloadErrorDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Baixar Licença.
        /// </summary>
        internal static string LicenseDownloadErrorTitle {
            get {
                return ResourceManager.GetString("LicenseDownloadErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Verifique sua conexão com a internet ou tente mais tarde..
        /// </summary>
        internal static string LicenseDownloadNoInternetErrorDesc {
            get {
                return ResourceManager.GetString("LicenseDownloadNoInternetErrorDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Baixar Licença.
        /// </summary>
        internal static string LicenseDownloadNoInternetErrorTitle {
            get {
                return ResourceManager.GetString("LicenseDownloadNoInternetErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Aguarde um pouco mais.
        /// </summary>
        internal static string LittleLonger {
            get {
                return ResourceManager.GetString("LittleLonger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Carregando....
        /// </summary>
        internal static string LoadingText {
            get {
                return ResourceManager.GetString("LoadingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Este app precisa acessar os serviços de localização exibir os scanners disponíveis perto de você..
        /// </summary>
        internal static string LocationServiceAlertMessage {
            get {
                return ResourceManager.GetString("LocationServiceAlertMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Precisa de acessar os serviços de localização.
        /// </summary>
        internal static string LocationServiceAlertTitle {
            get {
                return ResourceManager.GetString("LocationServiceAlertTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Login falhou, tente novamente mais tarde.
        /// </summary>
        internal static string LoginFailedMessage {
            get {
                return ResourceManager.GetString("LoginFailedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Carregue a bateria do scanner varias vezes!.
        /// </summary>
        internal static string LowBatteryMessage {
            get {
                return ResourceManager.GetString("LowBatteryMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Gerenciar.
        /// </summary>
        internal static string Manage {
            get {
                return ResourceManager.GetString("Manage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a minuto.
        /// </summary>
        internal static string MinuteText {
            get {
                return ResourceManager.GetString("MinuteText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Novo Projeto.
        /// </summary>
        internal static string NewProject {
            get {
                return ResourceManager.GetString("NewProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Iniciar Varredura.
        /// </summary>
        internal static string NewScanText {
            get {
                return ResourceManager.GetString("NewScanText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Novo.
        /// </summary>
        internal static string NewText {
            get {
                return ResourceManager.GetString("NewText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Próximo.
        /// </summary>
        internal static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sem conexão.
        /// </summary>
        internal static string NoConnection {
            get {
                return ResourceManager.GetString("NoConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nenhum arquivo de projeto disponível.
        /// </summary>
        internal static string NoProjectFilesAvailable {
            get {
                return ResourceManager.GetString("NoProjectFilesAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nenhum projeto foi criado.
        /// </summary>
        internal static string NoProjectsMessage {
            get {
                return ResourceManager.GetString("NoProjectsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Por favor, toque em &quot;Mais Settings&quot; para criar novo projeto para baixar esse scanner.
        /// </summary>
        internal static string NoProjectsSubTitle {
            get {
                return ResourceManager.GetString("NoProjectsSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Let&apos;s get started.
        /// </summary>
        internal static string NoProjectsTitle {
            get {
                return ResourceManager.GetString("NoProjectsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nenhum arquivo de varredura disponível.
        /// </summary>
        internal static string NoScanFilesAvailable {
            get {
                return ResourceManager.GetString("NoScanFilesAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Aguarde! Buscando as varreduras do scanner atual..
        /// </summary>
        internal static string NoScanFilesMessage {
            get {
                return ResourceManager.GetString("NoScanFilesMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Varreduras que você controlar pelo Sonic vão aparecer aqui. Verifique o cartão SD e o backup do Google Photo..
        /// </summary>
        internal static string NoScansMessage {
            get {
                return ResourceManager.GetString("NoScansMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Começe uma nova varredura para iniciar esse projeto..
        /// </summary>
        internal static string NoScansSubTitle {
            get {
                return ResourceManager.GetString("NoScansSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Você precisa começar uma nova varredura.
        /// </summary>
        internal static string NoScansTitle {
            get {
                return ResourceManager.GetString("NoScansTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não foram encontrados resultados..
        /// </summary>
        internal static string NoSearchResults {
            get {
                return ResourceManager.GetString("NoSearchResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pausar Varredura.
        /// </summary>
        internal static string NotificationBtnPause {
            get {
                return ResourceManager.GetString("NotificationBtnPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Retornar Varredura.
        /// </summary>
        internal static string NotificationBtnResume {
            get {
                return ResourceManager.GetString("NotificationBtnResume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Parar Varredura.
        /// </summary>
        internal static string NotificationBtnStop {
            get {
                return ResourceManager.GetString("NotificationBtnStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Mais informação e visualização de imagens está em nosso app móvel..
        /// </summary>
        internal static string NotificationMessage {
            get {
                return ResourceManager.GetString("NotificationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Notificações.
        /// </summary>
        internal static string Notifications {
            get {
                return ResourceManager.GetString("Notifications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nivelamento.
        /// </summary>
        internal static string NotLeveled {
            get {
                return ResourceManager.GetString("NotLeveled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Número de imagens.
        /// </summary>
        internal static string NumberOfImages {
            get {
                return ResourceManager.GetString("NumberOfImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Número de pontos.
        /// </summary>
        internal static string NumberOfPoints {
            get {
                return ResourceManager.GetString("NumberOfPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao obter região.
        /// </summary>
        internal static string ObtaineRegionErrorMessage {
            get {
                return ResourceManager.GetString("ObtaineRegionErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a OFF.
        /// </summary>
        internal static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a ON.
        /// </summary>
        internal static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Porcentagem restante: {0}.
        /// </summary>
        internal static string PercentageRemaining {
            get {
                return ResourceManager.GetString("PercentageRemaining", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Permissão.
        /// </summary>
        internal static string PermissionDialogTitle {
            get {
                return ResourceManager.GetString("PermissionDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Enviar Scanner logs ajuda nosso time a localizar e resolver questões com mais efetividade..
        /// </summary>
        internal static string PermissionMessage {
            get {
                return ResourceManager.GetString("PermissionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Porta.
        /// </summary>
        internal static string Port {
            get {
                return ResourceManager.GetString("Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Anterior.
        /// </summary>
        internal static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Política de Privacidade.
        /// </summary>
        internal static string PrivacyPolicy {
            get {
                return ResourceManager.GetString("PrivacyPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Falha ao criar projeto.
        /// </summary>
        internal static string ProjectCreateError {
            get {
                return ResourceManager.GetString("ProjectCreateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Projetos sendo buscados. Fique atento.
        /// </summary>
        internal static string ProjectListFetchingMsg {
            get {
                return ResourceManager.GetString("ProjectListFetchingMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nome do projeto.
        /// </summary>
        internal static string ProjectName {
            get {
                return ResourceManager.GetString("ProjectName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pesquisar Projetos....
        /// </summary>
        internal static string ProjectSearchFieldPlaceholderText {
            get {
                return ResourceManager.GetString("ProjectSearchFieldPlaceholderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Notificações push.
        /// </summary>
        internal static string PushNotifications {
            get {
                return ResourceManager.GetString("PushNotifications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Conectando a {0}.
        /// </summary>
        internal static string ReconnectingMsg {
            get {
                return ResourceManager.GetString("ReconnectingMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Atualizar.
        /// </summary>
        internal static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Atualizando, não saia dessa página ou atualize ainda..
        /// </summary>
        internal static string RefreshingWiFi {
            get {
                return ResourceManager.GetString("RefreshingWiFi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Região.
        /// </summary>
        internal static string Region {
            get {
                return ResourceManager.GetString("Region", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tentar depois.
        /// </summary>
        internal static string RetryNowMsg {
            get {
                return ResourceManager.GetString("RetryNowMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Volte para o app para baixar os dados..
        /// </summary>
        internal static string ReturnToAppMessage {
            get {
                return ResourceManager.GetString("ReturnToAppMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ponte.
        /// </summary>
        internal static string SampleLabel1 {
            get {
                return ResourceManager.GetString("SampleLabel1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Largura.
        /// </summary>
        internal static string SampleLabel2 {
            get {
                return ResourceManager.GetString("SampleLabel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Salvar.
        /// </summary>
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Salvando....
        /// </summary>
        internal static string SavingText {
            get {
                return ResourceManager.GetString("SavingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Scan.
        /// </summary>
        internal static string Scan {
            get {
                return ResourceManager.GetString("Scan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pausar Varredura.
        /// </summary>
        internal static string ScanControlPause {
            get {
                return ResourceManager.GetString("ScanControlPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Retornar varredura.
        /// </summary>
        internal static string ScanControlResume {
            get {
                return ResourceManager.GetString("ScanControlResume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Parar varredura.
        /// </summary>
        internal static string ScanControlStop {
            get {
                return ResourceManager.GetString("ScanControlStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Dados de varredura.
        /// </summary>
        internal static string ScanData {
            get {
                return ResourceManager.GetString("ScanData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Concluída.
        /// </summary>
        internal static string ScanFinishedStatus {
            get {
                return ResourceManager.GetString("ScanFinishedStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Imagens.
        /// </summary>
        internal static string ScanImagesText {
            get {
                return ResourceManager.GetString("ScanImagesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Scan sendo buscado. Fique atento.
        /// </summary>
        internal static string ScanListFetchingMsg {
            get {
                return ResourceManager.GetString("ScanListFetchingMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a minuto.
        /// </summary>
        internal static string ScanMinutesText {
            get {
                return ResourceManager.GetString("ScanMinutesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Modo de Varredura.
        /// </summary>
        internal static string ScanMode {
            get {
                return ResourceManager.GetString("ScanMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Alta Sensibilidade.
        /// </summary>
        internal static string ScanModeHighSensitivity {
            get {
                return ResourceManager.GetString("ScanModeHighSensitivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Alta sensibilidade desconsicera sujidade na superfície, atualmente só em mapa de cores..
        /// </summary>
        internal static string ScanModeHighSensitivityDesc {
            get {
                return ResourceManager.GetString("ScanModeHighSensitivityDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Alta sensibilidade: varredura rápida, porem menos precisa..
        /// </summary>
        internal static string ScanModeHighSensitivityText {
            get {
                return ResourceManager.GetString("ScanModeHighSensitivityText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Precisao.
        /// </summary>
        internal static string ScanModePrecision {
            get {
                return ResourceManager.GetString("ScanModePrecision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tempo e alta precisao são necessários para um mapeamento perfeito, atualmente só em mapa de cores..
        /// </summary>
        internal static string ScanModePrecisionDesc {
            get {
                return ResourceManager.GetString("ScanModePrecisionDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Didelidade: Mais lenta, porem varredura mais precisa..
        /// </summary>
        internal static string ScanModePrecisionText {
            get {
                return ResourceManager.GetString("ScanModePrecisionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Padrão / Rápido.
        /// </summary>
        internal static string ScanModeStandard {
            get {
                return ResourceManager.GetString("ScanModeStandard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Detecte questões de sujidades durante a captura em tempo real. Varreduras capturadas com o Modo Padrão são primeiro compactadas e salvas no cartão SD como arquivos imagem..
        /// </summary>
        internal static string ScanModeStandardDesc {
            get {
                return ResourceManager.GetString("ScanModeStandardDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Modo Padrão: Mais lenta, porem varredura mais precisa..
        /// </summary>
        internal static string ScanModeStandardText {
            get {
                return ResourceManager.GetString("ScanModeStandardText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Scan.
        /// </summary>
        internal static string Scanner {
            get {
                return ResourceManager.GetString("Scanner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Baixa: carrega a bateria varias vezes!.
        /// </summary>
        internal static string ScannerBatteryWarning {
            get {
                return ResourceManager.GetString("ScannerBatteryWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a conectar.
        /// </summary>
        internal static string ScannerConnect {
            get {
                return ResourceManager.GetString("ScannerConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Você esta ao alcance do {0}, conecte-se para ter as configurações atualizadas no seu final.
        /// </summary>
        internal static string ScannerConnectedMsg {
            get {
                return ResourceManager.GetString("ScannerConnectedMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Você não está conectado ao {0} nesse momento.
        /// </summary>
        internal static string ScannerConnectFailedMsg {
            get {
                return ResourceManager.GetString("ScannerConnectFailedMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Conectando &apos;{0}&apos;.....
        /// </summary>
        internal static string ScannerConnectingMessage {
            get {
                return ResourceManager.GetString("ScannerConnectingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Quarto da Mamãe não conseguiu conectar.
        /// </summary>
        internal static string ScannerConnectionFailedMessage {
            get {
                return ResourceManager.GetString("ScannerConnectionFailedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Falha ao conectar.
        /// </summary>
        internal static string ScannerConnectionFailedTitle {
            get {
                return ResourceManager.GetString("ScannerConnectionFailedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tentar depois.
        /// </summary>
        internal static string ScannerConnectRetry {
            get {
                return ResourceManager.GetString("ScannerConnectRetry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Firmware {0}.
        /// </summary>
        internal static string ScannerFirmware {
            get {
                return ResourceManager.GetString("ScannerFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Você esta em alcance do {0} com o seu wifi ligado, selecione o scanner que você quer usar para configurar e baixar as imagens. Caso você não se lembre da sua senha Wi-fi, faça
        ///um novo reset para gerar uma nova senha ..
        /// </summary>
        internal static string ScannerListPageMessage {
            get {
                return ResourceManager.GetString("ScannerListPageMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a {0} scanners disponíveis.
        /// </summary>
        internal static string ScannerListPageTitle {
            get {
                return ResourceManager.GetString("ScannerListPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Brimeto Scan.
        /// </summary>
        internal static string ScannerSearchTitle {
            get {
                return ResourceManager.GetString("ScannerSearchTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nenhum scanner disponivel? Abra o menu de wifi do scanner e em seguida, atualize sua lista..
        /// </summary>
        internal static string ScannerSearchUserMessageSubTitle {
            get {
                return ResourceManager.GetString("ScannerSearchUserMessageSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nenhum scanner disponivel!.
        /// </summary>
        internal static string ScannerSearchUserMessageTitle {
            get {
                return ResourceManager.GetString("ScannerSearchUserMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Status.
        /// </summary>
        internal static string ScannerStatusScanning {
            get {
                return ResourceManager.GetString("ScannerStatusScanning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Conectado Wi-Fi.
        /// </summary>
        internal static string ScannerWiFiConnected {
            get {
                return ResourceManager.GetString("ScannerWiFiConnected", resourceCulture);
            }
        }
        
        internal static string ScannerWiFiPassword {
            get {
                return ResourceManager.GetString("ScannerWiFiPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Scanner.
        /// </summary>
        internal static string Scanning {
            get {
                return ResourceManager.GetString("Scanning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pausada.
        /// </summary>
        internal static string ScanPausedStatus {
            get {
                return ResourceManager.GetString("ScanPausedStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Varredura pausando.
        /// </summary>
        internal static string ScanPausing {
            get {
                return ResourceManager.GetString("ScanPausing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Em curso.
        /// </summary>
        internal static string ScanResumedStatus {
            get {
                return ResourceManager.GetString("ScanResumedStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a segunda.
        /// </summary>
        internal static string ScanSecondsText {
            get {
                return ResourceManager.GetString("ScanSecondsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Iniciando.
        /// </summary>
        internal static string ScanStarting {
            get {
                return ResourceManager.GetString("ScanStarting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Em progresso.
        /// </summary>
        internal static string ScanStatus {
            get {
                return ResourceManager.GetString("ScanStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Parada.
        /// </summary>
        internal static string ScanStoppedStatus {
            get {
                return ResourceManager.GetString("ScanStoppedStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Varredura Parando.
        /// </summary>
        internal static string ScanStopping {
            get {
                return ResourceManager.GetString("ScanStopping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tempo.
        /// </summary>
        internal static string ScanTime {
            get {
                return ResourceManager.GetString("ScanTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro no cartão SD.
        /// </summary>
        internal static string SDCardErrorTitle {
            get {
                return ResourceManager.GetString("SDCardErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Cartão SD está com problemas de arquivos, formate o scanner e comece tudo de novo..
        /// </summary>
        internal static string SDCardFileSystemErrorMsg {
            get {
                return ResourceManager.GetString("SDCardFileSystemErrorMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Baixe os dados do scanner e formate o cartão SD para liberar espaço..
        /// </summary>
        internal static string SDCardFullErrorMsg {
            get {
                return ResourceManager.GetString("SDCardFullErrorMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Coloque o cartão SD e formate o scanner antes de iniciar uma varredura..
        /// </summary>
        internal static string SDCardMissingErrorMsg {
            get {
                return ResourceManager.GetString("SDCardMissingErrorMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Trava de segurança no cartão SD, remova os arquivos e reinicie o cartão SD..
        /// </summary>
        internal static string SDCardReadOnlyErrorMsg {
            get {
                return ResourceManager.GetString("SDCardReadOnlyErrorMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Cartão SD está off do scanner, renove o cartão e reinicie o mesmo..
        /// </summary>
        internal static string SDCardUnknownErrorMsg {
            get {
                return ResourceManager.GetString("SDCardUnknownErrorMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Selfí leveling status. Se não for Nivelado assegure o scanner está parado e retorne ao ponto de origem..
        /// </summary>
        internal static string SelfLevelingLabel {
            get {
                return ResourceManager.GetString("SelfLevelingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Selfi leveling.
        /// </summary>
        internal static string SelfLevelingTitle {
            get {
                return ResourceManager.GetString("SelfLevelingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Enviar.
        /// </summary>
        internal static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Enviar Feedback.
        /// </summary>
        internal static string SendFeedback {
            get {
                return ResourceManager.GetString("SendFeedback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Enviando Email.
        /// </summary>
        internal static string SendingEmail {
            get {
                return ResourceManager.GetString("SendingEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Envie os Logs.
        /// </summary>
        internal static string SendLogs {
            get {
                return ResourceManager.GetString("SendLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Número da serie.
        /// </summary>
        internal static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Falha ao carregar as configurações.
        /// </summary>
        internal static string SettingLoadDataError {
            get {
                return ResourceManager.GetString("SettingLoadDataError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configurações.
        /// </summary>
        internal static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Falha ao salvar as configurações.
        /// </summary>
        internal static string SettingSaveDataError {
            get {
                return ResourceManager.GetString("SettingSaveDataError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configurações.
        /// </summary>
        internal static string SettingsTitle {
            get {
                return ResourceManager.GetString("SettingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Unidades.
        /// </summary>
        internal static string SettingsUnits {
            get {
                return ResourceManager.GetString("SettingsUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Mostrar menos....
        /// </summary>
        internal static string ShowlessText {
            get {
                return ResourceManager.GetString("ShowlessText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Mostrar mais....
        /// </summary>
        internal static string ShowMoreText {
            get {
                return ResourceManager.GetString("ShowMoreText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Entrar.
        /// </summary>
        internal static string SignIn {
            get {
                return ResourceManager.GetString("SignIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Faça login para obter acesso a este aplicativo..
        /// </summary>
        internal static string SigninMessage {
            get {
                return ResourceManager.GetString("SigninMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tamanho.
        /// </summary>
        internal static string Size {
            get {
                return ResourceManager.GetString("Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pular.
        /// </summary>
        internal static string Skip {
            get {
                return ResourceManager.GetString("Skip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Som.
        /// </summary>
        internal static string Sounds {
            get {
                return ResourceManager.GetString("Sounds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Espacejamento.
        /// </summary>
        internal static string Spacing {
            get {
                return ResourceManager.GetString("Spacing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Iniciar Scan.
        /// </summary>
        internal static string StartScanBtnText {
            get {
                return ResourceManager.GetString("StartScanBtnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ligue e pressione o botão do scanner por 3 segundos, até ouvir dois bipes..
        /// </summary>
        internal static string StartTutorialSubTitle1 {
            get {
                return ResourceManager.GetString("StartTutorialSubTitle1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Deixe seu scanner sobre uma superfície nivelada e seja sobre uma tripeça, mira ou trenó para manter o scanner parado durante a varredura..
        /// </summary>
        internal static string StartTutorialSubTitle2 {
            get {
                return ResourceManager.GetString("StartTutorialSubTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Verifique se a luz de status do scanner esta verde e aperte o botão controlador verde para ligar o wifi..
        /// </summary>
        internal static string StartTutorialSubTitle3 {
            get {
                return ResourceManager.GetString("StartTutorialSubTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Use seu celular para conectar-se ao scanner primeiramente na rede Wi-Fi. Vai ter que introduzir uma senha antes de começar. Pode ser encontrada nas etiquetas do produto ou na ui de front de controle do scanner.
        /// </summary>
        internal static string StartTutorialSubTitle4 {
            get {
                return ResourceManager.GetString("StartTutorialSubTitle4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ligar o Brimeto Scan.
        /// </summary>
        internal static string StartTutorialTitle1 {
            get {
                return ResourceManager.GetString("StartTutorialTitle1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Posicione o Scaner..
        /// </summary>
        internal static string StartTutorialTitle2 {
            get {
                return ResourceManager.GetString("StartTutorialTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Conectado ao Smartphone ou tablet.
        /// </summary>
        internal static string StartTutorialTitle3 {
            get {
                return ResourceManager.GetString("StartTutorialTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Conecte ao Scanner.
        /// </summary>
        internal static string StartTutorialTitle4 {
            get {
                return ResourceManager.GetString("StartTutorialTitle4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Mantenha pressionado para Ligar....
        /// </summary>
        internal static string StartTutorialTitleSubject1 {
            get {
                return ResourceManager.GetString("StartTutorialTitleSubject1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Posicione o Instrumento..
        /// </summary>
        internal static string StartTutorialTitleSubject2 {
            get {
                return ResourceManager.GetString("StartTutorialTitleSubject2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Aperte o botão verde para Ligar o Wifi (lado esquerdo do Scanner).
        /// </summary>
        internal static string StartTutorialTitleSubject3 {
            get {
                return ResourceManager.GetString("StartTutorialTitleSubject3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Encontrar o Scanner..
        /// </summary>
        internal static string StartTutorialTitleSubject4 {
            get {
                return ResourceManager.GetString("StartTutorialTitleSubject4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pesquisar Estação....
        /// </summary>
        internal static string StationSearchFieldPlaceholderText {
            get {
                return ResourceManager.GetString("StationSearchFieldPlaceholderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Varreduras.
        /// </summary>
        internal static string StationText {
            get {
                return ResourceManager.GetString("StationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Falha ao buscar dados de campo.
        /// </summary>
        internal static string StationViewImageLoadError {
            get {
                return ResourceManager.GetString("StationViewImageLoadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Almacenamento.
        /// </summary>
        internal static string Storage {
            get {
                return ResourceManager.GetString("Storage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Fwd.
        /// </summary>
        internal static string Strength {
            get {
                return ResourceManager.GetString("Strength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Primeiro Andar.
        /// </summary>
        internal static string TagFirstFloor {
            get {
                return ResourceManager.GetString("TagFirstFloor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Questão 3.
        /// </summary>
        internal static string TagLabel3 {
            get {
                return ResourceManager.GetString("TagLabel3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Outra Etiqueta.
        /// </summary>
        internal static string TagOtheLabel {
            get {
                return ResourceManager.GetString("TagOtheLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ala Oeste.
        /// </summary>
        internal static string TagWestWing {
            get {
                return ResourceManager.GetString("TagWestWing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Termos e Condições.
        /// </summary>
        internal static string TermsAndConditions {
            get {
                return ResourceManager.GetString("TermsAndConditions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tempo.
        /// </summary>
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sensor de Tornado está com defeito. Vai ser feita nova limpeza e tentativa de limpeza do sensor. Se for encontrado erro novamente, uma revisão pode ser necessária..
        /// </summary>
        internal static string TornadoSensorError {
            get {
                return ResourceManager.GetString("TornadoSensorError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Versão do TP SDK.
        /// </summary>
        internal static string TPSDKVersion {
            get {
                return ResourceManager.GetString("TPSDKVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Brimeto Scan.
        /// </summary>
        internal static string BrimetoScan {
            get {
                return ResourceManager.GetString("BrimetoScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tipo de feedback.
        /// </summary>
        internal static string TypeOfFeedback {
            get {
                return ResourceManager.GetString("TypeOfFeedback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Reino unido/EUA.
        /// </summary>
        internal static string UnitImperial {
            get {
                return ResourceManager.GetString("UnitImperial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a SI.
        /// </summary>
        internal static string UnitInternational {
            get {
                return ResourceManager.GetString("UnitInternational", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Métrica.
        /// </summary>
        internal static string UnitMetric {
            get {
                return ResourceManager.GetString("UnitMetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Atualizar app.
        /// </summary>
        internal static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Falha ao atualizar Configurações.
        /// </summary>
        internal static string UpdateSettingsErrorText {
            get {
                return ResourceManager.GetString("UpdateSettingsErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Atualizando.
        /// </summary>
        internal static string UpdateSuccessfulTitle {
            get {
                return ResourceManager.GetString("UpdateSuccessfulTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Aguarde! Atualizando suas configurações do wifi..
        /// </summary>
        internal static string UpdatingWiFiDescription {
            get {
                return ResourceManager.GetString("UpdatingWiFiDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Vá para as Settings e verifique a rede Wi-fi do scanner e não modifique..
        /// </summary>
        internal static string UpdatingWiFiSubTitle {
            get {
                return ResourceManager.GetString("UpdatingWiFiSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Criando Scanner WiFi.
        /// </summary>
        internal static string UpdatingWiFiTitle {
            get {
                return ResourceManager.GetString("UpdatingWiFiTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Acordo do Usuário.
        /// </summary>
        internal static string UserAgreementTitle {
            get {
                return ResourceManager.GetString("UserAgreementTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Assegure que você está conectado na internet e tente novamente imediatamente..
        /// </summary>
        internal static string VerifyInternetConnection {
            get {
                return ResourceManager.GetString("VerifyInternetConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Versão.
        /// </summary>
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ver.
        /// </summary>
        internal static string ViewText {
            get {
                return ResourceManager.GetString("ViewText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Equilibrio do Branco.
        /// </summary>
        internal static string WhiteBalance {
            get {
                return ResourceManager.GetString("WhiteBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Automático.
        /// </summary>
        internal static string WhiteBalanceAuto {
            get {
                return ResourceManager.GetString("WhiteBalanceAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nublado.
        /// </summary>
        internal static string WhiteBalanceCloudy {
            get {
                return ResourceManager.GetString("WhiteBalanceCloudy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Luz Fluorescente.
        /// </summary>
        internal static string WhiteBalanceFluorescent {
            get {
                return ResourceManager.GetString("WhiteBalanceFluorescent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Luz Incandescente.
        /// </summary>
        internal static string WhiteBalanceIncandescent {
            get {
                return ResourceManager.GetString("WhiteBalanceIncandescent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sol.
        /// </summary>
        internal static string WhiteBalanceSunny {
            get {
                return ResourceManager.GetString("WhiteBalanceSunny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Wifi.
        /// </summary>
        internal static string WiFi {
            get {
                return ResourceManager.GetString("WiFi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Rede Wi-fi.
        /// </summary>
        internal static string WifiNetwork {
            get {
                return ResourceManager.GetString("WifiNetwork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Por favor, ative a conexão Wi-Fi do celular.
        /// </summary>
        internal static string WiFiNotEnabledMessage {
            get {
                return ResourceManager.GetString("WiFiNotEnabledMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Conexão Wi-Fi não está ativa.
        /// </summary>
        internal static string WiFiNotEnabledTitle {
            get {
                return ResourceManager.GetString("WiFiNotEnabledTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a O dispositivo não oferece suporte a Wi-Fi.
        /// </summary>
        internal static string WiFiNotSupportedMessage {
            get {
                return ResourceManager.GetString("WiFiNotSupportedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Desculpe, dispositivos Android nao podem suportar Wi-Fi..
        /// </summary>
        internal static string WiFiNotSupportedMessageForAndroid {
            get {
                return ResourceManager.GetString("WiFiNotSupportedMessageForAndroid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Wi-Fi não compatível.
        /// </summary>
        internal static string WiFiNotSupportedTitle {
            get {
                return ResourceManager.GetString("WiFiNotSupportedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sua conexão wifi do aparelho  {0}Falhou. Você pode tentar novo agora ou atualizar a lista do Wifi 
        ///na página do Wifi de sua configuração..
        /// </summary>
        internal static string WiFiReconnectionFailedMsg {
            get {
                return ResourceManager.GetString("WiFiReconnectionFailedMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Reconexão falhou.
        /// </summary>
        internal static string WiFiReconnectionFailedTitle {
            get {
                return ResourceManager.GetString("WiFiReconnectionFailedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Scanners pode ser vistos no frame abaixo..
        /// </summary>
        internal static string WiFiRefreshed {
            get {
                return ResourceManager.GetString("WiFiRefreshed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Configuração de rede.
        /// </summary>
        internal static string WiFiSettings {
            get {
                return ResourceManager.GetString("WiFiSettings", resourceCulture);
            }
        }

        internal static string ErrorBatteryLowToStartScan {
            get {
                return ResourceManager.GetString("ErrorBatteryLowToStartScan", resourceCulture);
            }
        }

        internal static string ErrorDarkEnvironment {
            get {
                return ResourceManager.GetString("ErrorDarkEnvironment", resourceCulture);
            }
        }

        internal static string ErrorFieldCalibration {
            get {
                return ResourceManager.GetString("ErrorFieldCalibration", resourceCulture);
            }
        }

        internal static string ErrorInstrumentInitialization {
            get {
                return ResourceManager.GetString("ErrorInstrumentInitialization", resourceCulture);
            }
        }

        internal static string ErrorInstrumentMovedDuringImage {
            get {
                return ResourceManager.GetString("ErrorInstrumentMovedDuringImage", resourceCulture);
            }
        }

        internal static string ErrorInstrumentMovedDuringScan {
            get {
                return ResourceManager.GetString("ErrorInstrumentMovedDuringScan", resourceCulture);
            }
        }

        internal static string ErrorLeveling {
            get {
                return ResourceManager.GetString("ErrorLeveling", resourceCulture);
            }
        }

        internal static string ErrorLevelingOutOfRange {
            get {
                return ResourceManager.GetString("ErrorLevelingOutOfRange", resourceCulture);
            }
        }

        internal static string ErrorSDCardFile {
            get {
                return ResourceManager.GetString("ErrorSDCardFile", resourceCulture);
            }
        }

        internal static string ErrorWhileImaging {
            get {
                return ResourceManager.GetString("ErrorWhileImaging", resourceCulture);
            }
        }

        internal static string ErrorWhileScanning {
            get {
                return ResourceManager.GetString("ErrorWhileScanning", resourceCulture);
            }
        }

        internal static string ScannerBattery {
            get {
                return ResourceManager.GetString("ScannerBattery", resourceCulture);
            }
        }

        internal static string ScannerError {
            get {
                return ResourceManager.GetString("ScannerError", resourceCulture);
            }
        }

        internal static string ScannerStorage {
            get {
                return ResourceManager.GetString("ScannerStorage", resourceCulture);
            }
        }

        internal static string ScannerWarning {
            get {
                return ResourceManager.GetString("ScannerWarning", resourceCulture);
            }
        }

        internal static string ThankYouText {
            get {
                return ResourceManager.GetString("ThankYouText", resourceCulture);
            }
        }

        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Entraremos em contato em breve.
        /// </summary>
        internal static string ReceivedFeedbackAckMessage {
            get {
                return ResourceManager.GetString("ReceivedFeedbackAckMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao excluir o projeto.
        /// </summary>
        internal static string ErrorWhileDeletingProject {
            get {
                return ResourceManager.GetString("ErrorWhileDeletingProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao excluir a data.
        /// </summary>
        internal static string ErrorWhileDeletingStation {
            get {
                return ResourceManager.GetString("ErrorWhileDeletingStation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao obter projeto.
        /// </summary>
        internal static string ErrorWhileGettingProject {
            get {
                return ResourceManager.GetString("ErrorWhileGettingProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao obter estação.
        /// </summary>
        internal static string ErrorWhileGettingStation {
            get {
                return ResourceManager.GetString("ErrorWhileGettingStation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao obter canal.
        /// </summary>
        internal static string ErrorWhileGettingChannel {
            get {
                return ResourceManager.GetString("ErrorWhileGettingChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao atualizar o wifi.
        /// </summary>
        internal static string ErrorWhileWiFiRefresh {
            get {
                return ResourceManager.GetString("ErrorWhileWiFiRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao atualizar o canal.
        /// </summary>
        internal static string ErrorWhileUpdatingChannel {
            get {
                return ResourceManager.GetString("ErrorWhileUpdatingChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao formatar o cartão SD.
        /// </summary>
        internal static string ErrorWhileFormatingSDCard {
            get {
                return ResourceManager.GetString("ErrorWhileFormatingSDCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao desconectar o scanner.
        /// </summary>
        internal static string ErrorWhileDisconnectingScanner {
            get {
                return ResourceManager.GetString("ErrorWhileDisconnectingScanner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ops! Algo não ocorreu como esperado. Tente novamente mais tarde..
        /// </summary>
        internal static string GenericOperationFailureError {
            get {
                return ResourceManager.GetString("GenericOperationFailureError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro.
        /// </summary>
        internal static string GenericError {
            get {
                return ResourceManager.GetString("GenericError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Continuar.
        /// </summary>
        internal static string ScanResuming {
            get {
                return ResourceManager.GetString("ScanResuming", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Wi-Fi não encontrado.
        /// </summary>
        internal static string NoScannerFoundTitle {
            get {
                return ResourceManager.GetString("NoScannerFoundTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Se sair dessa página, qualquer registro que não tenha sido salvo será perdido..
        /// </summary>
        internal static string DataLoseWarningMessage {
            get {
                return ResourceManager.GetString("DataLoseWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Canais DFS são desabilitados no modo BRIDGE..
        /// </summary>
        internal static string AdvancedWiFiSettingDFSNote {
            get {
                return ResourceManager.GetString("AdvancedWiFiSettingDFSNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Por favor, note que a seleção de canais de indoor e/ou DFS podem aumentar a suscetibilidade à interferência do wi-fi nessa área. É recomendado que o scanner seja desligado após o uso..
        /// </summary>
        internal static string AdvancedWiFiSettingNote {
            get {
                return ResourceManager.GetString("AdvancedWiFiSettingNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Escaneando código QR pra conectar ao Scanner.
        /// </summary>
        internal static string ConnectToNewScannerMessage {
            get {
                return ResourceManager.GetString("ConnectToNewScannerMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a I consent for my email address to be used for direct contact and market surveys..
        /// </summary>
        internal static string EmailAccessAgreementMessage {
            get {
                return ResourceManager.GetString("EmailAccessAgreementMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a We hope you are enjoying Sonic Mobile,please rate us in App Store. Your honest review and feedback about the app is greatly appreciated by our development team in order to improve our application..
        /// </summary>
        internal static string AppRateMessage {
            get {
                return ResourceManager.GetString("AppRateMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Termos de uso.
        /// </summary>
        internal static string TermsOfService {
            get {
                return ResourceManager.GetString("TermsOfService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Obrigado por suas informações. Entraremos em contato em breve..
        /// </summary>
        internal static string FeedbackSuccessMessage {
            get {
                return ResourceManager.GetString("FeedbackSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Scan Settings.
        /// </summary>
        internal static string ScanSettings {
            get {
                return ResourceManager.GetString("ScanSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a mPts/s.
        /// </summary>
        internal static string UnitMPts {
            get {
                return ResourceManager.GetString("UnitMPts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a kPts/s.
        /// </summary>
        internal static string UnitKPts {
            get {
                return ResourceManager.GetString("UnitKPts", resourceCulture);
            }
        }

        internal static string ScannerPasswordMessage {
            get {
                return ResourceManager.GetString("ScannerPasswordMessage", resourceCulture);
            }
        }

        internal static string FirmwareUpdateRequiredTitle {
            get {
                return ResourceManager.GetString("FirmwareUpdateRequiredTitle", resourceCulture);
            }
        }

        internal static string FirmwareUpdateRequiredMessage {
            get {
                return ResourceManager.GetString("FirmwareUpdateRequiredMessage", resourceCulture);
            }
        }
        
        internal static string AlertStopImagingMessage {
            get {
                return ResourceManager.GetString("AlertStopImagingMessage", resourceCulture);
            }
        }
        
        internal static string AlertStopImagingNote {
            get {
                return ResourceManager.GetString("AlertStopImagingNote", resourceCulture);
            }
        }
        
        internal static string AlertStopImagingTitle {
            get {
                return ResourceManager.GetString("AlertStopImagingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Iniciar.
        /// </summary>
        internal static string StartScan {
            get {
                return ResourceManager.GetString("StartScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao excluir o projeto.
        /// </summary>
        internal static string ErrorDeleteProject {
            get {
                return ResourceManager.GetString("ErrorDeleteProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Uma ou mais varreduras foran editadas, aguarde alguns instantes e tente novamente mais tarde.
        /// </summary>
        internal static string ErrorDeleteScan {
            get {
                return ResourceManager.GetString("ErrorDeleteScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Panoramas ou substituições não podem ser excluídos..
        /// </summary>
        internal static string ScanDeleteNotAllowedMessage {
            get {
                return ResourceManager.GetString("ScanDeleteNotAllowedMessage", resourceCulture);
            }
        }
        
        internal static string StartTutorialAdditionalMessage {
            get {
                return ResourceManager.GetString("StartTutorialAdditionalMessage", resourceCulture);
            }
        }
    }
}
