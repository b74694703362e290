namespace SolteNor {
  ///TitleType
  public enum TitleType {
    
    ///scgMainTitle -> 256
    scgMainTitle = 256,
    
    ///scgSubTitle -> 512
    scgSubTitle = 512,
    
    ///scgFootnote -> 768
    scgFootnote = 768,
    
    ///scgLeftTitle -> 1024
    scgLeftTitle = 1024,
    
    ///scgRightTitle -> 1280
    scgRightTitle = 1280,
    // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
    staTitleMain = scgMainTitle,
  }
}
