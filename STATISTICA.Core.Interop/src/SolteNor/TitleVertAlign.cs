namespace SolteNor {
  ///TitleVertAlign
  public enum TitleVertAlign {
    
    ///scgTVATop -> 0
    scgTVATop = 0,
    
    ///scgTVACenter -> 1
    scgTVACenter = 1,
    
    ///scgTVABottom -> 2
    scgTVABottom = 2,
  }
}
